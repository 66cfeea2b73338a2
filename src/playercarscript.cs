using UnityEngine;

public class playercarscript : MonoBehaviour
{
    private int i;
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
        i++;
        Debug.Log(i.ToString());

        if (other.gameObject.tag == ("traffic"))
        {
            Debug.Log("close call");
            tiltscript.closecalls++;
            tiltscript.closecall = true;
            tiltscript.timescore1 = 0;
            tiltscript.closecall2 = true;
            // At five the multiplier stays at five, so it never exceeds the cap; below five it
            // rises by one per traffic close call.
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
