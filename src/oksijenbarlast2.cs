/*
 * Acts as an oxygen bar: this UI element's width shrinks by dusmehizi every frame, its color runs
 * from red at width 0 to green at 200, and the scene last loads when the width reaches zero.
 * Setting arttir from outside adds 125 once, capped at 200. A and D move the bar to two marker
 * positions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Diagnostics;
using UnityEngine.Assertions.Must;

public class oksijenbarlast2 : MonoBehaviour
{
    public float dusmehizi;
    public bool arttir;
    private Image image;
    public GameObject ikincilpozisyon, ucunculpos;
    public GameObject bar;

    void Awake()
    {

        image = GetComponent<Image>();

    }

    void Update()
    {
        RectTransform rt = gameObject.transform as RectTransform;
        // The drain is taken per frame, not per second, so the rate follows the frame rate.
        rt.sizeDelta = new Vector2(rt.sizeDelta.x - dusmehizi, rt.sizeDelta.y);

        image.color = Color.Lerp(Color.red, Color.green, rt.sizeDelta.x / 200f);


        //BAŞLANGIÇ SAĞ SOL KONTROL


        if (Input.GetKeyDown(KeyCode.A))
        {
            transform.position = ikincilpozisyon.gameObject.transform.position;
            bar.gameObject.transform.position = ikincilpozisyon.gameObject.transform.position;
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            transform.position = ucunculpos.gameObject.transform.position;
            bar.gameObject.transform.position = ucunculpos.gameObject.transform.position;

        }
        //UI
        if (arttir == true)
        {

            // For example, at width 100 a refill gives 225, and the cap below brings it back to
            // 200.
            rt.sizeDelta = new Vector2(rt.sizeDelta.x + 125, rt.sizeDelta.y);
            arttir = false;
        }
        //200 OKSİJEN SINIRI
        if (rt.sizeDelta.x > 200)
        {
            rt.sizeDelta = new Vector2(200, rt.sizeDelta.y);
        }


        if (rt.sizeDelta.x <= 0)
        {
            UnityEngine.Debug.Log("test");
            UnityEngine.Debug.Log("Girdi " + rt.sizeDelta.x);
            SceneManager.LoadScene("last");

        }
    }
}
