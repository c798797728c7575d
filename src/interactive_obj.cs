/*
 * Keeps a prop frozen in place until something with a Rigidbody hits it. It then frees all its
 * constraints so the prop can be knocked about, and destroys it ten seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class interactive_obj : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

	}

    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.GetComponent<Rigidbody>() != null)
        {
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
           // Each such hit starts another timer, and the first timer to finish destroys the
           // object.
           StartCoroutine(autodestroy(10));
            
        }
           
    }


    IEnumerator autodestroy(float secs)
    {
        yield return new WaitForSeconds(secs);
        Destroy_item();
    }

    void Destroy_item()
    {
        Destroy(this.gameObject);
    }

 
	
}
