/*
 * Handles the player car's physics events through shared static fields on tiltscript: hitting
 * traffic ends the game, and leaving a traffic trigger counts a close call and raises the score.
 */
using UnityEngine;

public class playercarscript : MonoBehaviour
{
    private int exits;
    // Update is called once per frame
    void Update()
    {

    }


    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "traffic")
        {
            Debug.Log("Traffic Hit");
            tiltscript.Gameover = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Counts every trigger exit, traffic or not; the count is only logged.
        exits++;
        Debug.Log(exits.ToString());

        if (other.gameObject.tag == ("traffic"))
        {
            Debug.Log("close call");
            tiltscript.closecalls++;
            tiltscript.closecall = true;
            tiltscript.popuptime = 0;
            tiltscript.closecallpending = true;
            // At exactly 5 the score stays put; otherwise it rises by one, so 4 becomes 5.
            if (tiltscript.score == 5)
            {
                tiltscript.scoretime = 1;
                tiltscript.score = 5;
            }
            else
            {
                tiltscript.scoretime = 1;
                tiltscript.score += 1;
            }

        }
        
        

    }
}
