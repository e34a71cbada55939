/*
 * Counts fuel, iron and engine pickups that touch this object's trigger, destroying each one and
 * showing its count out of 3 in a text field. Once all three reach 3 the texts are cleared, and
 * touching an object tagged a then hides astro and loads the scene named son.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class esyaToplama : MonoBehaviour
{
    bool aracdurum;
    int yakıtdurum=0;
    int demirdurum=0;
    int motordurum=0;
    public Text yakityazi;
    public Text demiryazi;
    public Text motoryazi;

   
    public GameObject mekik;
    public GameObject astro;
    Rigidbody2D fizik;
    public float hiz;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

       
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag=="yakıt")
        {
            yakıtdurum++;
            yakityazi.text = yakıtdurum+"/3"; 
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "demir")
        {
            demirdurum++;
            demiryazi.text = demirdurum + "/3";
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "motor")
        {
            motordurum++;
            motoryazi.text = motordurum + "/3";
            Destroy(col.gameObject);
        }
        // Each count must equal exactly 3; a fourth pickup of one kind makes this check and the
        // scene check below false.
        if (motordurum==3 && yakıtdurum==3 && demirdurum==3)
        {
            demiryazi.text = "";
            yakityazi.text = "";
            motoryazi.text = "";

        }
        if(col.gameObject.tag=="a" && motordurum == 3 && yakıtdurum == 3 && demirdurum == 3)
        {
            astro.SetActive(false);
            SceneManager.LoadScene("son");
        }
    }

}
