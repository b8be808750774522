/*
 * Keeps the music and effects volumes on an object that survives scene loads. It writes them to
 * the exposed mixer parameters volMusic and volFX, and Start sets defaults of 0.8 and 0.9.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class Configs : MonoBehaviour
{
    public float volumeMusica;
    public float volumeFX;
    AudioSource sampleSource;
    public AudioSource sampleSourceFX;
    public AudioMixer audioCentral;
    void Start()
    {
        sampleSource = GetComponent<AudioSource>();
        DontDestroyOnLoad(this.gameObject);
        volumeFX = 0.9f;
        volumeMusica = 0.8f;
        AtualizaMixer();
    }

    public void TocaSample()
    {
        sampleSource.Play();
    }

    public void TocaSampleFX()
    {
        sampleSourceFX.Play();
    }

    public void AtualizaMixer()
    {
        // Maps a 0–1 volume linearly onto -40..5. The default 0.8 gives -40 + 36 = -4, and 0.9
        // gives 0.5.
        audioCentral.SetFloat("volMusic", -40 + 45 * volumeMusica);
        audioCentral.SetFloat("volFX", -40 + 45 * volumeFX);
    }
}
