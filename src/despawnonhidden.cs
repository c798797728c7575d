using UnityEngine.SceneManagement;
using UnityEngine;

public class despawnonhidden : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
    void OnBecomeInvisible()
    {
        gameObject.SetActive(false);
    }

	// Update is called once per frame
	void Update () {
        Vector3 screenPoint = Camera.main.WorldToViewportPoint(transform.position);
        if (screenPoint.x < 0f || screenPoint.x > 1f || screenPoint.y < 0f || screenPoint.y > 1f)
        {
            OnBecomeInvisible();
        }
	}
}
