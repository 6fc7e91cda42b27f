/*
 * Pause menu and sound toggles for gameplay. Opening settings freezes time with Time.timeScale 0
 * and Back restores 1. The two toggles write the shared Options flags that AudioManager and other
 * scripts read, and show an overlay while a sound is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayUI : MonoBehaviour {
    public AudioSource buttom;
    public GameObject settingbuttom;
    public GameObject setting;
    public GameObject closeSFX;
    public Toggle SFXToggle;
    public GameObject closeMusic;
    public Toggle musicToggle;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void ClickOnSetting()
    {
        PlayButtom();
        Time.timeScale = 0;
        setting.SetActive(true);
        settingbuttom.SetActive(false);
        
    }

    public void ClickOnBack()
    {
        PlayButtom();
        Time.timeScale = 1;
        setting.SetActive(false);
        settingbuttom.SetActive(true);
    }

    public void OnClickSFX()
    {
        // Called before the flag is updated, so the click follows the previous setting: it sounds
        // when turning effects off and not when turning them on.
        PlayButtom();
            
        // The toggle's new state decides; closeSFX is shown only while effects are off.
        if (SFXToggle.isOn == false)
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
        if (musicToggle.isOn == false)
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

    public void PlayButtom()
    {
        if (Options.efxMusic == true)
        {
            buttom.Play();
        }
    }
}
