/*
 * Loads the scene named last2 when this object's collider hits an object tagged lava.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class zararVerenler : MonoBehaviour
{
    
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "lava")
        {
            Debug.Log("t");
            SceneManager.LoadScene("last2");
        }
    }
}
