/*
 * Ends a race after the player's second pass through this trigger. OnTriggerEnter counts passes in
 * the static laprecord.lapnumber. On the second pass it appends "Player" to
 * PlayerManager.playerList and raises a flag. While the flag is set, Update pauses time, shows the
 * finish panel and writes the standings into six text slots. restart and Home clear the flag,
 * restore time and load another scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class lapcounter : MonoBehaviour
{
    PlayerManager playermanager;
    
    public GameObject gamefinish;
    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text text5;
    public Text text6;
    /// <summary>
    /// Set only by OnTriggerEnter, and cleared by Start, restart and Home.
    /// </summary>
    bool lapcheck;

    // Start is called before the first frame update
    void Start()
    {
        lapcheck = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(lapcheck== true)
        {
            // Time.timeScale is global and stays 0 across scene loads, which is why restart and
            // Home set it back to 1 before loading.
            Time.timeScale = 0;
            gamefinish.SetActive(true);

            // The list fills the top slots in order and the remaining slots get fixed names. With
            // 2 entries, slots 1 and 2 come from the list and slots 3 to 6 are fixed. A count of 0
            // or above 6 leaves the texts unchanged.
            switch (PlayerManager.playerList.Count)
            {
                case 1:
                    text1.text = PlayerManager.playerList[0].ToString();
                    text2.text = "Deadpool";
                    text3.text = "Philips";
                    text4.text = "Joseph";
                    text5.text = "Mark";
                    text6.text = "Hendrick";
                    break;
                case 2:
                    text1.text = PlayerManager.playerList[0].ToString();
                    text2.text = PlayerManager.playerList[1].ToString();
                    text3.text = "Philips";
                    text4.text = "Joseph";
                    text5.text = "Mark";
                    text6.text = "Hendrick";
                    break;
                case 3:
                    text1.text = PlayerManager.playerList[0].ToString();
                    text2.text = PlayerManager.playerList[1].ToString();
                    text3.text = PlayerManager.playerList[2].ToString();
                    text4.text = "Joseph";
                    text5.text = "Mark";
                    text6.text = "Hendrick";
                    break;
                case 4:
                    text1.text = PlayerManager.playerList[0].ToString();
                    text2.text = PlayerManager.playerList[1].ToString();
                    text3.text = PlayerManager.playerList[2].ToString();
                    text4.text = PlayerManager.playerList[3].ToString();
                    text5.text = "Mark";
                    text6.text = "Hendrick";
                    break;
                case 5:
                    text1.text = PlayerManager.playerList[0].ToString();
                    text2.text = PlayerManager.playerList[1].ToString();
                    text3.text = PlayerManager.playerList[2].ToString();
                    text4.text = PlayerManager.playerList[3].ToString();
                    text5.text = PlayerManager.playerList[4].ToString();
                    text6.text = "Hendrick";
                    break;
                case 6:
                    text1.text = PlayerManager.playerList[0].ToString();
                    text2.text = PlayerManager.playerList[1].ToString();
                    text3.text = PlayerManager.playerList[2].ToString();
                    text4.text = PlayerManager.playerList[3].ToString();
                    text5.text = PlayerManager.playerList[4].ToString();
                    text6.text = PlayerManager.playerList[5].ToString();
                    break;
                default:
                    break;


            }

        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // laprecord.Start resets lapnumber to 0, so the first pass gives 1 and the second
            // gives 2, which ends the race. Later passes go past 2 and add nothing more to the
            // list.
            laprecord.lapnumber++;
            if (laprecord.lapnumber == 2)
            {
                PlayerManager.playerList.Add("Player");
                lapcheck = true;
            }
        }
    }

    public void restart()
    {
        lapcheck = false;
        Time.timeScale = 1f;
        SceneManager.LoadScene("Simple");
    }

    public void Home()
    {
        lapcheck = false;
        Time.timeScale = 1f;
        SceneManager.LoadScene("Mainmenu");
    }
}
