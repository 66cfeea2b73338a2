/*
 * Drives a track-selection screen. Each frame it reads the coin total and unlock flags from
 * PlayerPrefs, and shows the open track, a buyable panel or a gray panel for each locked track.
 * The purchase methods take off the price and set the unlock flag, and the next Update shows the
 * change. The selection methods store a level number under levelselected and switch the three
 * button pairs. A private flag decides whether the next button is live, and next and back load
 * other scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class locationscript : MonoBehaviour
{

    public GameObject rainylocked;
    public GameObject rainylockedgray;
    public GameObject rainy;
    public GameObject citylocked;
    public GameObject citylockedgray;
    public GameObject city;

    public GameObject highwaybtnunselected;
    public GameObject citybtnunselected;
    public GameObject rainybtnunselected;
    public GameObject highwaybtnselected;
    public GameObject citybtnselected;
    public GameObject rainybtnselected;

    public Text totalcoins;

    public GameObject nextplay;
    public GameObject nextgray;
    /// <summary>
    /// Set true by highwayselected, rainyselected and cityselected, and false by the three
    /// unselected methods. Update reads it to choose between nextplay and nextgray.
    /// </summary>
    private bool selected;

    public GameObject offer1;
    public GameObject offer2;

    // Use this for initialization
    void Start()
    {
        highwaybtnunselected.SetActive(true);
        highwaybtnselected.SetActive(false);
        // The screen starts with the highway track chosen, so levelselected is 1 and the next
        // button is live from the first frame even if the player touches nothing.
        highwayselected();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The coin text and every panel below are rebuilt from PlayerPrefs each frame, so a change
        // made by buyrainy or buycity shows on the next frame with no extra call. A missing key
        // reads as 0.
        int i = PlayerPrefs.GetInt("totalcoins");
        totalcoins.text = i.ToString();
        if(PlayerPrefs.GetInt("rainyunlocked") == 1)
        {
            rainylocked.SetActive(false);
            rainylockedgray.SetActive(false);
            rainy.SetActive(true);
            offer1.SetActive(false);
        }
        else
        {
            // This price check only affects what is shown. With 20000 coins the buyable
            // rainylocked panel shows, and with 14999 the gray one does.
            if(PlayerPrefs.GetInt("totalcoins") < 15000)
            {
                rainylocked.SetActive(false);
                rainylockedgray.SetActive(true);
            }
            else
            {
                rainylocked.SetActive(true);
                rainylockedgray.SetActive(false);
            }
            rainy.SetActive(false);
        }
        if (PlayerPrefs.GetInt("cityunlocked") == 1)
        {
            citylocked.SetActive(false);
            citylockedgray.SetActive(false);
            city.SetActive(true);
            offer2.SetActive(false);
        }
        else
        {
            // Same pattern with a 30000 threshold. With 20000 coins, rainy shows as buyable but
            // city shows as gray.
            if (PlayerPrefs.GetInt("totalcoins") < 30000)
            {
                citylocked.SetActive(false);
                citylockedgray.SetActive(true);
            }
            else
            {
                citylocked.SetActive(true);
                citylockedgray.SetActive(false);
            }
            city.SetActive(false);
        }

        if(selected == true)
        {
            nextplay.SetActive(true);
            nextgray.SetActive(false);
        }
        else
        {
            nextplay.SetActive(false);
            nextgray.SetActive(true);
        }

	}

    /// <summary>
    /// Takes 15000 from the total and sets rainyunlocked to 1. From the next frame, Update shows
    /// rainy and hides offer1. For example, 20000 coins becomes 5000, saved under the same key
    /// Update reads.
    /// </summary>
    public void buyrainy()
    {
        int i = PlayerPrefs.GetInt("totalcoins");
        i = i - 15000;
        PlayerPrefs.SetInt("totalcoins", i);
        PlayerPrefs.SetInt("rainyunlocked", 1);
    }

    /// <summary>
    /// Same as buyrainy for the city track: takes 30000 and sets cityunlocked, after which Update
    /// shows city and hides offer2.
    /// </summary>
    public void buycity()
    {
        int i = PlayerPrefs.GetInt("totalcoins");
        i = i - 30000;
        PlayerPrefs.SetInt("totalcoins", i);
        PlayerPrefs.SetInt("cityunlocked", 1);
    }

    /// <summary>
    /// Leaves one track's selected button visible and the other two tracks' unselected buttons
    /// showing. The number stored is 1 here, 2 in rainyselected and 3 in cityselected.
    /// </summary>
    public void highwayselected()
    {
        selected = true;
        PlayerPrefs.SetInt("levelselected", 1); // For loading level in game
        highwaybtnunselected.SetActive(false);
        highwaybtnselected.SetActive(true);
        citybtnselected.SetActive(false);
        citybtnunselected.SetActive(true);
        rainybtnunselected.SetActive(true);
        rainybtnselected.SetActive(false);
    }

    public void rainyselected()
    {
        selected = true;
        PlayerPrefs.SetInt("levelselected", 2); // For loading level in game
        rainybtnunselected.SetActive(false);
        rainybtnselected.SetActive(true);
        highwaybtnunselected.SetActive(true);
        highwaybtnselected.SetActive(false);
        citybtnselected.SetActive(false);
        citybtnunselected.SetActive(true);
    }

    public void cityselected()
    {
        selected = true;
        PlayerPrefs.SetInt("levelselected", 3); // For loading level in game
        citybtnselected.SetActive(true);
        citybtnunselected.SetActive(false);
        rainybtnunselected.SetActive(true);
        rainybtnselected.SetActive(false);
        highwaybtnunselected.SetActive(true);
        highwaybtnselected.SetActive(false);
    }

    /// <summary>
    /// The three unselected methods reset all pairs to unselected and clear the flag, which grays
    /// out next. levelselected keeps its last value.
    /// </summary>
    public void highwayunselected()
    {
        selected = false;
        highwaybtnunselected.SetActive(true);
        highwaybtnselected.SetActive(false);
        citybtnselected.SetActive(false);
        citybtnunselected.SetActive(true);
        rainybtnunselected.SetActive(true);
        rainybtnselected.SetActive(false);
    }

    public void rainyunselected()
    {
        selected = false;
        rainybtnunselected.SetActive(true);
        rainybtnselected.SetActive(false);
        highwaybtnunselected.SetActive(true);
        highwaybtnselected.SetActive(false);
        citybtnselected.SetActive(false);
        citybtnunselected.SetActive(true);
    }

    public void cityunselected()
    {
        selected = false;
        citybtnselected.SetActive(false);
        citybtnunselected.SetActive(true);
        rainybtnunselected.SetActive(true);
        rainybtnselected.SetActive(false);
        highwaybtnunselected.SetActive(true);
        highwaybtnselected.SetActive(false);
    }

    /// <summary>
    /// The chosen track reaches the next scene only through the levelselected key.
    /// </summary>
    public void next()
    {
        Application.LoadLevel("GameMode");
    }

    public void back()
    {
        Application.LoadLevel("Garage");
    }

}
