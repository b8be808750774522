/*
 * Binds two sliders to the volumes stored on the object tagged "Configs" and pushes each change to
 * the mixer at once. Playing a sample is deferred: the slider handlers only set a pending flag,
 * and Update plays the matching sample when the mouse button is released while the menu is open.
 * audioSampleCheck is cleared whenever sliders are set from code, so those changes raise no flag.
 * The rest opens and closes the menu, restores default volumes, unlocks characters and shows the
 * exit prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuConfigs : MonoBehaviour {

    public GameObject canvas;
    public Slider sliderMusica;
    public Slider sliderFX;
    public GameObject canvasPrimeiro;
    public GameObject promptSair;

    private Configs configs;

    private bool audioSampleCheck = true; // Inicializado true, pra o start funcionar. 
    private bool mudouVolumeFX;
    private bool mudouVolumeMusica;

    void Start()
    {
        configs = GameObject.FindGameObjectWithTag("Configs").GetComponent<Configs>();
        audioSampleCheck = false; //Impede de tocar sample qd inicializa slider
        sliderMusica.value = configs.volumeMusica;
        sliderFX.value = configs.volumeFX;
        configs.AtualizaMixer();
        audioSampleCheck = true; //Liga audio sample
    }

    void Update()
    {
        if (mudouVolumeFX || mudouVolumeMusica)
        {
            if (Input.GetMouseButtonUp(0) && canvas.activeSelf) //Checa se já mudou e se não fechou o menu dps disso.
            {
                // If both flags are set, only the music sample plays on this release; the FX flag
                // stays set and plays on the next release.
                if (mudouVolumeMusica)
                {
                    configs.TocaSample();
                    mudouVolumeMusica = false;
                }
                else
                {
                    configs.TocaSampleFX();
                    mudouVolumeFX = false;
                }
            }
        }
    }

    public void ClicaVolume()
    {
        configs.volumeMusica = sliderMusica.value;
        configs.AtualizaMixer();
        if (audioSampleCheck)
        {
            mudouVolumeMusica = true;
        }
    }

    public void ClicaFX()
    {
        configs.volumeFX = sliderFX.value;
        configs.AtualizaMixer();
        if (audioSampleCheck)
        {
            mudouVolumeFX = true;
        }
    }

    public void ClicaConfigs()
    {
        canvas.SetActive(true);

    }

    public void ClicaFechar()
    {
        canvas.SetActive(false);
    }

    public void ClicaReset()
    {
        // Cleared so that moving the sliders to the defaults below queues no sample.
        audioSampleCheck = false;
        sliderMusica.value = 0.8f;
        sliderFX.value = 0.9f;
        configs.volumeMusica = 0.8f;
        configs.volumeFX = 0.9f;
        audioSampleCheck = true;
    }

    /// <summary>
    /// Three level-ups, then the unlock prompt is marked as shown so MenuSelecao won't open it, and
    /// the first canvas refreshes its character buttons.
    /// </summary>
    public void ClicaDestravarChars()
    {
        CharPicker.UparLevel();
        CharPicker.UparLevel();
        CharPicker.UparLevel();
        CharPicker.promptUnlockFoi = true;
        canvasPrimeiro.GetComponent<MenuSelecao>().AtualizaLevel();
    }

    public void ClicaSair()
    {
        promptSair.SetActive(true);
    }

}
