/*
 * Counts pcb, generator and toolkit pickups touched by this trigger, destroying each one, updating
 * its count out of 3 and playing the pickup sound through Audiomanager. With all three at 3,
 * touching an object tagged a hides the astronaut and loads build index 5. A time text is
 * refreshed every frame.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
public class harita2Topla : MonoBehaviour
{
    int pcbdurum=0;
    int generatordurum=0;
    int toolkitdurum=0;
    bool haritadurum;
    public GameObject astronot;
    public Text pcbtext;
    public Text generatortext;
    public Text toolkittext;
    public Text time;
    float sure;
    void Start()
    {
        sure = Time.time;
    }
    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "pcb")
        {
            pcbdurum++;
            Destroy(col.gameObject);
            pcbtext.text = pcbdurum + "/3";
            Audiomanager.instance.yerdenal();

        }
        if (col.gameObject.tag == "generator")
        {
            generatordurum++;
            Destroy(col.gameObject);
            generatortext.text = generatordurum + "/3";
            Audiomanager.instance.yerdenal();
        }
        if (col.gameObject.tag == "toolkit")
        {
            toolkitdurum++;
            Destroy(col.gameObject);
            toolkittext.text = toolkitdurum + "/3";
            Audiomanager.instance.yerdenal();
        }
        if (col.gameObject.tag == "a" && pcbdurum==3 && generatordurum==3 && toolkitdurum==3)
        {
            astronot.SetActive(false);
            SceneManager.LoadScene(5);
        }
    }
    private void Update()
    {
        // Seconds elapsed since Start are multiplied by -2, so after 10 seconds the text reads
        // Time: -20.
        float yenizaman = (Time.time - sure) * -2;
        time.text = "Time: " + yenizaman;

        

    }
}
