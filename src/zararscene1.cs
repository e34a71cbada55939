/*
 * Logs and then loads the scene named last when this object's collider hits an object tagged lava.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class zararscene1 : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "lava")
        {
            Debug.Log("test");
            SceneManager.LoadScene("last");
            
          
        }
    }
}
