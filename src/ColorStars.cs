/*
 * Cycles the particle system's start color by moving one channel at a time down to 0.2 and back up
 * to 0.85, first red, then green, then blue, and then repeating.
 */
using UnityEngine;

public class ColorStars : MonoBehaviour
{
    ParticleSystem ps;
    int part;
    float r, g, b;
    // Start is called before the first frame update
    void Start()
    {
        ps = GetComponent<ParticleSystem>();
        r = 1;
        b = 1;
        g = 1;
        part = 0;
    }

    // Update is called once per frame
    void Update()
    {
        var main = ps.main;
        // part selects the channel and direction, and each frame moves that channel by 0.01. For
        // example, red falls from 1 to about 0.2 in about 80 frames before part advances.
        if (part == 0)
        {
            if (r > 0.2f)
            { r -= 0.01f; }
            else { part++; }

        }
        if (part == 1)
        {
            if (r < 0.85f)
            { r += 0.01f; }
            else
            { part++; }
        }
        if (part == 2)
        {
            if (g > 0.2f)
            { g -= 0.01f; }
            else
            { part++; }
        }
        if (part == 3)
        {
            if (g < 0.85f)
            { g += 0.01f; }
            else
            { part++; }
        }
        if (part == 4)
        {
            if (b > 0.2f)
            { b -= 0.01f; }
            else
            { part++; }
        }

        if (part == 5)
        {
            if (b < 0.85f)
            { b += 0.01f; }
            else
            { part++; }
        }
        if (part > 5)
        { part = 0; }
        main.startColor = new Color(r, g, b);
    }


}
