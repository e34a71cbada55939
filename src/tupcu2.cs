using UnityEngine;

public class tupcu2 : MonoBehaviour
{
    public GameObject bar;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// A "tup" tank asks the bar to refill by 125 on its next Update. Destroying the tank keeps it
    /// from counting twice.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "tup")
        {
            // The bar object must carry oksijenbarlast2.
            bar.gameObject.GetComponent<oksijenbarlast2>().arttir = true;
            Destroy(collision.gameObject);


        }
    }
}
