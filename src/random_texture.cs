//changes texture of random AIs

using UnityEngine;

public class random_texture : MonoBehaviour {
    public SkinnedMeshRenderer MAT;

    public Material t1,
        t2,
        t3,
        t4,
        t5;

    void Start () {
        // The int overload excludes 6, so x runs from 1 to 5 and exactly one of t1 to t5 is
        // assigned, each with equal odds.
        int x = Random.Range(1, 6);

        if (x == 1) {
            MAT.material = t1;
        }

        if (x == 2) {
            MAT.material = t2;
        }

        if (x == 3) {
            MAT.material = t3;
        }

        if (x == 4) {
            MAT.material = t4;
        }

        if (x == 5) {
            MAT.material = t5;
        }
    }
	
	void Update () {
	
	}
}
