/*
 * Plays the music clip in a loop from this object's own AudioSource, starting 0.8 s after Start.
 * Hit effects play on the separate hitPlayer source.
 */
using UnityEngine;

public class AudioMain : MonoBehaviour
{
    AudioSource musicPlayer;
    public AudioSource hitPlayer;
    public AudioClip hit;
    public AudioClip shieldHit;
    public AudioClip music;

    // Start is called before the first frame update
    void Start()
    {
        musicPlayer = GetComponent<AudioSource>();
        musicPlayer.clip = music;
        musicPlayer.PlayDelayed(0.8f);
        musicPlayer.loop = true;
        
    }

    public void ShieldHit()
    {
        // PlayOneShot lets repeated hits overlap on hitPlayer without cutting each other off.
        hitPlayer.PlayOneShot(shieldHit);
    }

    public void Hit()
    {
        hitPlayer.PlayOneShot(hit);
    }
}
