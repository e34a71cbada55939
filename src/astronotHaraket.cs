/*
 * Drives the player character. Each frame the camera is placed on the character, and Space applies
 * an upward impulse while grounded and plays the jump sound through Audiomanager. Each physics
 * step applies horizontal force, moves the transform directly by the input axes, updates the
 * animator and flips the sprite. Touching an object tagged zemin restores jumping and the standing
 * sprite.
 */
using UnityEngine;

public class astronotHaraket : MonoBehaviour
{
    public Rigidbody2D fizik;
    public float hiz;
    public float ziplamaHiz;
   public bool ziplaDurum;
    public bool jtpdurum;
    public Sprite astro;
    public GameObject astronot;
    public GameObject jetpackAtes; 
    public GameObject jtpatesters;
    public Sprite jump;
    public bool yerdemi;
    public bool move;
    public bool pressed;
    Animator anim;
    SpriteRenderer sprRenderer;
    
    // Start is called before the first frame update
    void Start()
    {

        anim = GetComponent<Animator>();
        sprRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // z is set to -10 so the camera stays in front of the 2D scene while it follows x and y.
        Vector3 karakter = new Vector3(transform.position.x, transform.position.y, -10);
        Camera.main.transform.position = karakter;
        if (Input.GetKeyDown(KeyCode.Space) && ziplaDurum)
        {
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0,10), ForceMode2D.Impulse);
            sprRenderer.sprite = jump;
            ziplaDurum = false;
            yerdemi = false;
            Audiomanager.instance.PlayJumpSound();

        }
    }
    private void FixedUpdate()
    {
       
        float yatay = Input.GetAxis("Horizontal");
        float dikey = Input.GetAxis("Vertical");
        
       fizik.AddForce(Vector3.right * yatay * hiz);
        Vector3 dhs = new Vector3(yatay, dikey, 0);
        anim.SetBool("yerdemi", yerdemi);
          anim.SetFloat("speed", Mathf.Abs(yatay));
        // This shift by the raw axis values times hiz comes on top of the force above, so hiz
        // scales both movements each physics step.
        transform.position += dhs * hiz;

        if(Input.GetKey(KeyCode.A)|| Input.GetKey(KeyCode.D))
        {
            move = true;
            
        }
        else
        {
            move = false;
        }
        if (Input.GetKey(KeyCode.A))
        {


            sprRenderer.flipX = true;

        }
        if (Input.GetKey(KeyCode.D))
        {


            sprRenderer.flipX = false;

        }
       
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "zemin")
        {
            ziplaDurum = true;
            yerdemi = true;
            jtpdurum=false;
            sprRenderer.sprite = astro;
        }
    }
    
}
