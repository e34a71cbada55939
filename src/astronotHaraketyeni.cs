/*
 * Moves a character by shifting its transform with the horizontal and vertical axes each physics
 * step. Space gives a 7-unit upward impulse, and the sprite faces left or right on the frame A or
 * D is first pressed.
 */
using UnityEngine;

public class astronotHaraketyeni : MonoBehaviour
{
    public Rigidbody2D fizik;
    public float hiz;
    public float ziplamaHiz;
     bool ziplaDurum;
    SpriteRenderer mySpriteRenderer;
    public GameObject astronot;
    // Start is called before the first frame update
    void Start()
    {
        mySpriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        donus();
        // ziplaDurum starts false, so no jump works until the first contact with an object tagged
        // zemin sets it.
        if (Input.GetKeyDown(KeyCode.Space) && ziplaDurum)
        {
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 7), ForceMode2D.Impulse);
            ziplaDurum = false;

        }
    }
    private void FixedUpdate()
    {
        float yatay = Input.GetAxis("Horizontal");
        float dikey = Input.GetAxis("Vertical");
        
       
        Vector3 dhs = new Vector3(yatay, dikey, 0);
        transform.position += dhs * hiz;
        Debug.Log(yatay);

    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "zemin")
        {
            ziplaDurum = true;
        }
    }
    void donus()
    {
        if (Input.GetKeyDown(KeyCode.A) && mySpriteRenderer != null)
        {
            mySpriteRenderer.flipX = true;
        }
        if (Input.GetKeyDown(KeyCode.D) && mySpriteRenderer != null)
        {
            mySpriteRenderer.flipX = false;
        }

    }
}
