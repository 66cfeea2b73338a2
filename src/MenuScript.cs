/*
 * Controls the main menu. Update re-applies the stored steering and mute choices to their toggle
 * buttons every frame, while the button handlers write those choices to PlayerPrefs, change
 * scenes, open or close the settings panel, or quit.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {

    public GameObject setting;
    public GameObject mutebtn;
    public GameObject unmutebtn;
    public GameObject tiltbtn;
    public GameObject touchbtn;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // A missing steering key reads as 0, so tilt is shown by default.
        if(PlayerPrefs.GetInt("steering") == 0)
        {
            tiltbtn.SetActive(true);
            touchbtn.SetActive(false);
        }
        else
        {
            tiltbtn.SetActive(false);
            touchbtn.SetActive(true);
        }
        
        // Here 0 means muted, and a missing key reads as 0, so volume is set to 0 every frame
        // until unmute stores 1. The else branch leaves the volume as it is.
        if (PlayerPrefs.GetInt("mute") == 0)
        {
            AudioListener.volume = 0;
            mutebtn.SetActive(true);
            unmutebtn.SetActive(false);
        }
        else
        {
            mutebtn.SetActive(false);
            unmutebtn.SetActive(true);
        }
	}

    public void play()
    {
        Application.LoadLevel("Garage");
    }

    public void Setting()
    {
        setting.SetActive(true);
    }

    public void moregame()
    {
        Application.OpenURL("");
    }

    public void rateus()
    {
        Application.OpenURL("");

    }

    public void highscore()
    {
        
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void info()
    {
        
    }

    public void tilt()
    {
        PlayerPrefs.SetInt("steering", 0);
        tiltbtn.SetActive(true);
        touchbtn.SetActive(false);
    }

    public void touch()
    {
        PlayerPrefs.SetInt("steering", 1);
        tiltbtn.SetActive(false);
        touchbtn.SetActive(true);
    }

    /// <summary>
    /// AudioListener.volume is global, so this silences all audio at once. The stored flag keeps
    /// Update showing the same state on later frames.
    /// </summary>
    public void mute()
    {
        PlayerPrefs.SetInt("mute", 0);
        AudioListener.volume = 0;
        mutebtn.SetActive(true);
        unmutebtn.SetActive(false);
    }

    public void unmute()
    {
        PlayerPrefs.SetInt("mute", 1);
        AudioListener.volume = 1;
        mutebtn.SetActive(false);
        unmutebtn.SetActive(true);
    }

    public void settingbackbtn()
    {
        setting.SetActive(false);
    }
}
