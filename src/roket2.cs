/*
 * Moves the rocket right by rokethizi each physics step, with its flame kept 1.1 units behind. It
 * stops the first time x reaches 0.38, shows the button at 0.4 and loads last at x 10. gonder
 * restarts the movement and logs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using UnityEngine;

public class roket2 : MonoBehaviour
{
    public float rokethizi = 0.1f;
    public GameObject ates;
    public GameObject buton;
    public GameObject sahne;
    public bool sonuc = false;
    public bool tekrar = true;

    void FixedUpdate()
    {
        if (sonuc == false)
        {
            
            ates.SetActive(true);
            ates.gameObject.transform.position = new Vector2(transform.position.x - 1.1f, transform.position.y);
            transform.position = new Vector2(transform.position.x + rokethizi, transform.position.y);

            
           
        }
        

    }
    public void gonder()
    {
        sonuc = false;
        Debug.Log("test");
    }
    IEnumerator zaman() 
    {
        yield return new WaitForSeconds(5);
    }
    void Update()
    {
        
        if(transform.position.x >=0.4f)
        {
            buton.SetActive(true);
        }
        if(transform.position.x >= 10)
        {
                SceneManager.LoadScene("last");
            
        }
        // tekrar is cleared here, so after gonder the rocket is never stopped again and keeps
        // moving until x passes 10.
        if (transform.position.x >= 0.38f && tekrar==true)
        {
            sonuc = true;
            tekrar = false;
        }


       

    }
}
