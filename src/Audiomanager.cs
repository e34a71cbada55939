/*
 * Keeps one shared sound player that other scripts reach through the static instance, playing jump
 * and pickup clips as one-shots on this object's AudioSource.
 */
using UnityEngine;

public class Audiomanager : MonoBehaviour
{
    public static Audiomanager instance;

    public AudioClip jump;
    public AudioClip take;
    public AudioClip take_ox;
    private AudioSource audioSource;
    private void Awake()
    {
        // Only the first Awake stores itself; a later copy is not reached through instance.
        if(instance == null)
        {
            instance = this;
        }
        DontDestroyOnLoad(gameObject);
        audioSource = GetComponent<AudioSource>();
    }
    public void PlayJumpSound()
    {
        audioSource.PlayOneShot(jump);
    }
    public void yerdenal()
    {
       
        audioSource.PlayOneShot(take);
    }
    public void Yerdenal_oksijen()
    {
       
        audioSource.PlayOneShot(take_ox);

    }
}
