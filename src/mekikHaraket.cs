/*
 * While W is held, each physics step pushes the body by hiz times its negated y. At y = -2 with
 * hiz 15 the force is (0, 30), toward y = 0.
 */
using UnityEngine;

public class mekikHaraket : MonoBehaviour
{
   
    public float hiz = 15;
    Rigidbody2D fizik;
    // Start is called before the first frame update
    void Start()
    {
        fizik = GetComponent<Rigidbody2D>();
    }



    void FixedUpdate()
    {
        if (Input.GetKey(KeyCode.W))
        {
          
            Vector3 mekik = new Vector3(0 ,-transform.position.y,0);
            fizik.AddForce(mekik * hiz);
        }
    }

}
