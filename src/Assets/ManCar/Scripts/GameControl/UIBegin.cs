/*
 * Runs the title menu. Each frame it syncs background music playback and both toggles to the
 * static Options flags. After Play is clicked it fades in a cover image and loads scene 1 once it
 * is nearly opaque. It grows the tutorial panel when Start is clicked. Button handlers swap which
 * panel is active and play a click sound only when sound effects are on. The toggle handlers write
 * to Options, so the settings carry across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBegin : MonoBehaviour
{
    public Image image;
    bool startgame = false;

    public GameObject toturial;
    bool playToturialAnimation = false;
    float animationSpeed = 0;
    float animationMaxSpeed = 5.0f;

    private RectTransform rectTransform;

    public GameObject options;
    public GameObject soundOptions;
    public GameObject credits;

    public AudioSource buttom;

    public AudioSource backSound;
    private bool playBack;
    public GameObject closeSFX;
    public Toggle SFXToggle;

    public GameObject closeMusic;
    public Toggle musicToggle;

    // Use this for initialization
    void Start()
    {
        rectTransform = toturial.GetComponent<RectTransform>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Options.backMusic)
        {
            // playBack acts as a latch, so Play and Stop fire once per change of the setting
            // rather than every frame.
            if (!playBack)
            {
                backSound.Play();
                playBack = true;
            }
            // The toggle states are rewritten from Options every frame.
            musicToggle.isOn = true;

        }
        else
        {
            if (playBack)
            {
                backSound.Stop();
                playBack = false;

            }
            musicToggle.isOn = false;
        }

        if (Options.efxMusic)
        {

            SFXToggle.isOn = true;
        }
        else
        {
            SFXToggle.isOn = false;
        }

        if (startgame)
        {
            image.gameObject.SetActive(true);
            Color fadeout = image.color;

            // Alpha rises by 1 per second, so from 0 the scene loads after about one second.
            fadeout.a += Time.deltaTime * 1.0f;
            image.color = fadeout;

            if (image.color.a > 0.99f)
            {
                Application.LoadLevel(1);

            }

        }

        if (playToturialAnimation)
        {
            Vector3 size = rectTransform.localScale;
            // While x is at most 0.09, the scale grows by animationSpeed per second on all axes.
            // Lerp clamps t to 1, so the speed is 5 from the first frame, and the 0.09 limit is
            // passed within a couple of frames. After that the scale snaps to 1.
            if (size.x <= 0.09f)
            {
                animationSpeed = Mathf.Lerp(animationSpeed, animationMaxSpeed, 5);
                rectTransform.localScale = new Vector3(rectTransform.localScale.x + Time.deltaTime * animationSpeed, rectTransform.localScale.y + Time.deltaTime * animationSpeed, rectTransform.localScale.z + Time.deltaTime * animationSpeed);
            }
            else
            {
                rectTransform.localScale = new Vector3(1, 1, 1);
            }
        }


    }

    public void ClickOnStart()
    {
        // Each handler calls PlayButtom first, so the click sound follows the setting as it was
        // before the click.
        PlayButtom();
        toturial.SetActive(true);
        playToturialAnimation = true;
        options.SetActive(false);
    }

    public void ClickExitGame()
    {
        PlayButtom();
        Application.Quit();
    }

    public void ClickPlayGame()
    {
        PlayButtom();
        startgame = true;
    }

    public void ClickOnOption()
    {
        PlayButtom();
        soundOptions.SetActive(true);
        options.SetActive(false);
    }

    public void ClickOnCredits()
    {
        PlayButtom();
        credits.SetActive(true);
        options.SetActive(false);
    }

    public void OnClickSFX()
    {
        PlayButtom();

        // Reads the toggle after the click: unticked turns effects off and shows the closeSFX
        // overlay.
        if (!SFXToggle.isOn)
        {
            Options.efxMusic = false;
            closeSFX.SetActive(true);
        }
        else
        {
            Options.efxMusic = true;
            closeSFX.SetActive(false);
        }
    }

    public void OnClickMusic()
    {
        PlayButtom();

        // Same pattern for music: unticked turns the background music off and shows the closeMusic
        // overlay. Update then stops playback on the next frame.
        if (!musicToggle.isOn)
        {
            Options.backMusic = false;
            closeMusic.SetActive(true);
        }
        else
        {
            Options.backMusic = true;
            closeMusic.SetActive(false);
        }
    }

    public void OnClickBackOptions()
    {
        PlayButtom();
        soundOptions.SetActive(false);
        options.SetActive(true);
    }

    public void OnClickBackCredits()
    {
        PlayButtom();
        credits.SetActive(false);
        options.SetActive(true);
    }

    public void PlayButtom()
    {
        if (Options.efxMusic)
        {
            buttom.Play();
        }
    }
}
