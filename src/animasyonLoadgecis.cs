using UnityEngine;
using UnityEngine.SceneManagement;
public class animasyonLoadgecis : MonoBehaviour
{
    
    // Update is called once per frame
    void Update()
    {
        Debug.Log(Time.time);
        // Time.time counts from startup, so earlier scenes count toward the 45 seconds.
        if(Time.time >= 45f)
        {
            SceneManager.LoadScene(1);
        }
    }
}
