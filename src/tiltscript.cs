/*
 * Moves the chosen car every frame from accelerator, brake and steering input, and keeps the run's
 * score, distance and countdown with coroutines. Start reads the stored steering, game mode and
 * car choice, shows the matching controls and starts the counters. Update re-reads the car choice
 * each frame, then does one of three things: it shows the game-over totals, it freezes time for
 * pause, or it drives the car. UI handlers only set steerbtn and racebtn, and Update acts on those
 * values. Near-miss points come from the static score and closecallpending values and are paid
 * into totalscore after a short popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Drives the player's car each frame and runs the run's scoring, timers, pause and game-over
/// screen. Other scripts read the static flags Gameover, pausecheck, closecall, closecallpending,
/// score and oppositecheck.
/// </summary>
public class tiltscript : MonoBehaviour {
    public float speed = 1.0f;
    /// <summary>
    /// Steering state read by Update: 0 is idle, 1 is left and 2 is right. It holds its value until
    /// buttonup, so a held button keeps sliding the car 0.15 units every frame.
    /// </summary>
    private int steerbtn;
    /// <summary>
    /// Pedal state read by Update: 0 accelerates, 1 coasts and 2 brakes. Start sets it to 1, so the
    /// car eases toward its cruise speed until a pedal is pressed.
    /// </summary>
    private int racebtn;
    public GameObject timeleft;
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    public GameObject car6;
    public GameObject car7;
    public GameObject car8;

    /// <summary>
    /// The car body that Update translates. Start and Update reassign it from the selectedcar
    /// preference.
    /// </summary>
    GameObject car;
    public Text speedtext;
    /// <summary>
    /// Once this is true, Update stops every coroutine and shows the totals, and the traffic
    /// scripts stop moving. Start clears it because a static value survives a scene reload.
    /// </summary>
    public static bool Gameover;
    /// <summary>
    /// Starting value of the countdown, copied into time in Start.
    /// </summary>
    private int totaltime;
    public Text timeremain;
    public int startTime;
    /// <summary>
    /// Countdown ticks left, shown in timeremain. The timer coroutine lowers it, and it is only
    /// used in game mode 2.
    /// </summary>
    private int time;
    /// <summary>
    /// Shown distance. It grows 0.1 every 10 s of scaled time whatever the speed, and the first
    /// step happens at once, so after 300 s it reads about 3.1.
    /// </summary>
    private float km;
    /// <summary>
    /// Set from outside this class. While closecall is true, scoretime counts toward the 10 s
    /// cutoff. closecallpending means a near-miss popup is still waiting to be paid out.
    /// </summary>
    public static bool closecall;
    public static bool closecallpending;
    public GameObject score1;
    public GameObject score2;
    public GameObject score3;
    public GameObject score4;
    public GameObject score5;
    /// <summary>
    /// Near-miss level from 1 to 5. It chooses which popup shows and pays 100 times the level, and
    /// it goes back to 0 when scoretime passes 10 s.
    /// </summary>
    public static int score;
    public Text kmtext;
    public Text hstext;
    public Text totalscoretext;
    /// <summary>
    /// Seconds that have passed while closecall is true. It is only advanced by Update's scoring
    /// block.
    /// </summary>
    public static float scoretime;
    /// <summary>
    /// Seconds the current near-miss popup has been visible. The payout happens once it exceeds
    /// 0.8.
    /// </summary>
    public static float popuptime;
    /// <summary>
    /// Run score. It gains 1 per second from tscore, plus near-miss payouts of 100 to 500.
    /// </summary>
    private int totalscore;
    public GameObject pressedspeed;
    public GameObject pressedhandling;
    public GameObject pressedbrakes;
    public GameObject speedplus;
    public GameObject handlingplus;
    public GameObject brakeplus;
    public GameObject Gameoverview;
    public Text gameover_score;
    public Text gameover_distance;
    public Text gameover_closecalls;
    public Text gameover_100KM;
    public Text gameover_oppositedirection;
    /// <summary>
    /// Shown on the game-over screen and added once to the grand total. This class only reads it.
    /// </summary>
    public static int closecalls;
    /// <summary>
    /// Distance counted only while the shown speed is above 100, by the kilometer_100km coroutine.
    /// </summary>
    private float kmdistance;
    public GameObject lrbuttons;
    public static bool oppositecheck;
    public GameObject oppositetrigger;
    /// <summary>
    /// Count from the opposite coroutine, 1 every 20 s, added to the grand total.
    /// </summary>
    private int oppositedirection;
    /// <summary>
    /// Guard that lets only the first opposite coroutine run, even though Update starts one every
    /// frame.
    /// </summary>
    private bool oppositerunning;
    /// <summary>
    /// Guard for kilometer_100km. Update clears it whenever the accelerator is not held.
    /// </summary>
    private bool kilometer_100kmrunning;
    /// <summary>
    /// Sum of the rounded-down totals, computed every game-over frame.
    /// </summary>
    private int grandtotal;
    public Text grandtotaltext;
    public GameObject pausemenu;
    public static bool pausecheck;
    /// <summary>
    /// Makes the coin payout happen once, because the game-over branch of Update runs on every
    /// frame after the run ends.
    /// </summary>
    private bool addscore;
    /// <summary>
    /// Forward distance the car moves per frame. It is not scaled by deltaTime, so the world speed
    /// follows the frame rate.
    /// </summary>
    private float carspeed;
    /// <summary>
    /// Shown km/h. It steps by 1 per frame, separately from carspeed, and above 100 it drives the
    /// fast-distance counter.
    /// </summary>
    private int carspeedtext;
    /// <summary>
    /// brake1 and brake2 are alternative brake controls. Start shows exactly one of them, depending
    /// on the steering preference.
    /// </summary>
    public GameObject brake1;
    public GameObject brake2;


    // Use this for initialization
    void Start() {
        // Defaults to car1 before the preference is read. A selectedcar value outside 1 to 8
        // matches no block below, so car stays car1, no body is toggled and hstext keeps its scene
        // text.
        car = car1;
        carspeed = 0f;
        carspeedtext = 0;
        // Static flags persist across scene loads, so they are reset here for a fresh run.
        Gameover = false;
        pausecheck = false;
        addscore = true;
        // A steering preference of 0 hides the left and right buttons and shows brake2. Any other
        // value shows the buttons with brake1.
        if (PlayerPrefs.GetInt("steering") == 0) {
            lrbuttons.SetActive(false);
            brake2.SetActive(true);
            brake1.SetActive(false);
        } else {
            brake2.SetActive(false);
            brake1.SetActive(true);
            lrbuttons.SetActive(true);
        }
        steerbtn = 0;
        racebtn = 1;
        totaltime = 100;
        km = 0;
        // The countdown starts full at 100 ticks.
        time = totaltime;
        // Only game mode 2 counts driving against traffic and runs the countdown, and only it
        // shows the countdown label.
        if (PlayerPrefs.GetInt("gamemode") == 2) {
            StartCoroutine("timer");
            oppositetrigger.SetActive(true);
            oppositecheck = true;
            timeleft.SetActive(true);
        } else {
            // In other modes the opposite counter stays at 0, and Update keeps its coroutine
            // stopped because oppositecheck is false.
            oppositecheck = false;
            oppositedirection = 0;
            timeleft.SetActive(false);
        }
        // The distance and score counters run in every game mode.
        StartCoroutine("kilometer");
        StartCoroutine("tscore");
        score = 0;
        Gameoverview.SetActive(false);
        //car select
        if (PlayerPrefs.GetInt("selectedcar") == 1) {
            hstext.text = "110";
            car = car1;
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 2)
        {
            hstext.text = "120";
            car = car2;
            car1.SetActive(false);
            car2.SetActive(true);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 3)
        {
            hstext.text = "130";
            car = car3;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(true);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 4)
        {
            hstext.text = "150";
            car = car4;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(true);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 5)
        {
            hstext.text = "160";
            car = car5;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(true);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 6)
        {
            hstext.text = "170";
            car = car6;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(true);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 7)
        {
            hstext.text = "180";
            car = car7;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(true);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 8)
        {
            hstext.text = "200";
            car = car8;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(true);
        }
    }
    // Update is called once per frame

    void Update() {
        // The car choice is re-read every frame, so a changed preference swaps the body right
        // away. These blocks match Start's but leave hstext alone.
        if (PlayerPrefs.GetInt("selectedcar") == 1)
        {
            car = car1;
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 2)
        {
            car = car2;
            car1.SetActive(false);
            car2.SetActive(true);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 3)
        {
            car = car3;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(true);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 4)
        {
            car = car4;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(true);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 5)
        {
            car = car5;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(true);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 6)
        {
            car = car6;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(true);
            car7.SetActive(false);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 7)
        {
            car = car7;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(true);
            car8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("selectedcar") == 8)
        {
            car = car8;
            car1.SetActive(false);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
            car8.SetActive(true);
        }
        //game modes
        if (oppositecheck == true) {
            StartCoroutine("opposite");
        } else {
            StopCoroutine("opposite");
        }
        if (Gameover == true) {
            // Stopping all coroutines freezes the countdown, distance, score and opposite
            // counters, so the figures shown below stay final. The opposite copy started above on
            // this same frame is stopped too.
            StopAllCoroutines();
            Gameoverview.SetActive(true);
            gameover_score.text = totalscore.ToString();
            gameover_distance.text = km.ToString();
            gameover_closecalls.text = closecalls.ToString();
            gameover_100KM.text = kmdistance.ToString();
            gameover_oppositedirection.text = oppositedirection.ToString();
            int kmwhole = Mathf.FloorToInt(km);
            int kmdistancewhole = Mathf.FloorToInt(kmdistance);
            // Example: totalscore 250, km 3.7, closecalls 2, kmdistance 1.2 and oppositedirection
            // 4 give 250 + 3 + 2 + 1 + 4 = 260.
            grandtotal = totalscore + kmwhole + closecalls + kmdistancewhole + oppositedirection;
            grandtotaltext.text = grandtotal.ToString();
            // The first game-over frame adds the grand total to the stored coin balance; the guard
            // blocks every later frame.
            if (addscore == true) {
                int totalamt = PlayerPrefs.GetInt("totalcoins");
                totalamt += grandtotal;
                PlayerPrefs.SetInt("totalcoins", totalamt);
                addscore = false;
            }
        } else if (pausecheck == true) {
            // Time.timeScale must be set back to 1 by continuebtn, restart or Home. Otherwise timed
            // coroutines stay frozen in the next scene.
            Time.timeScale = 0;
        } else {
            // Normal driving: refresh the HUD, then move the car using the selected car's limits.
            Gameoverview.SetActive(false);
            totalscoretext.text = totalscore.ToString();
            timeremain.text = time.ToString();
            kmtext.text = km.ToString();
            // Braking or coasting stops kilometer_100km below, so the next burst starts a new copy.
            if (racebtn != 0) kilometer_100kmrunning = false;

            //car1
            if (PlayerPrefs.GetInt("selectedcar") == 1)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 110kms
                    {
                        // Called on every fast frame. The kilometer_100kmrunning guard lets only
                        // the first copy count.
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 0.7) { carspeed += 0.01f; }
                    if (carspeedtext < 110) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.1) { carspeed -= 0.01f; }
                    if (carspeedtext > 30) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.3) { carspeed += 0.01f; }
                    if (carspeed > 0.3) { carspeed -= 0.01f; }
                    if (carspeedtext > 70) carspeedtext -= 1;
                    if (carspeedtext < 70) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }
            //car2
            if (PlayerPrefs.GetInt("selectedcar") == 2)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 120kms
                    {
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 0.75) { carspeed += 0.01f; }
                    if (carspeedtext < 120) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.2) { carspeed -= 0.01f; }
                    if (carspeedtext > 40) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.4) { carspeed += 0.01f; }
                    if (carspeed > 0.4) { carspeed -= 0.01f; }
                    if (carspeedtext > 75) carspeedtext -= 1;
                    if (carspeedtext < 75) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }
            //car3
            if (PlayerPrefs.GetInt("selectedcar") == 3)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 130kms
                    {
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 0.8) { carspeed += 0.01f; }
                    if (carspeedtext < 130) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.2) { carspeed -= 0.01f; }
                    if (carspeedtext > 30) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.4) { carspeed += 0.01f; }
                    if (carspeed > 0.4) { carspeed -= 0.01f; }
                    if (carspeedtext > 77) carspeedtext -= 1;
                    if (carspeedtext < 77) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }
            //car4
            if (PlayerPrefs.GetInt("selectedcar") == 4)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 150kms
                    {
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 0.9) { carspeed += 0.01f; }
                    if (carspeedtext < 150) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.1) { carspeed -= 0.01f; }
                    if (carspeedtext > 30) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.4) { carspeed += 0.01f; }
                    if (carspeed > 0.4) { carspeed -= 0.01f; }
                    if (carspeedtext > 78) carspeedtext -= 1;
                    if (carspeedtext < 78) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }
            //car5
            if (PlayerPrefs.GetInt("selectedcar") == 5)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 160kms
                    {
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 1.0) { carspeed += 0.01f; }
                    if (carspeedtext < 160) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.1) { carspeed -= 0.01f; }
                    if (carspeedtext > 30) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.4) { carspeed += 0.01f; }
                    if (carspeed > 0.4) { carspeed -= 0.01f; }
                    if (carspeedtext > 80) carspeedtext -= 1;
                    if (carspeedtext < 80) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }
            //car6
            if (PlayerPrefs.GetInt("selectedcar") == 6)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 170kms
                    {
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 1.1) { carspeed += 0.01f; }
                    if (carspeedtext < 170) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.1) { carspeed -= 0.01f; }
                    if (carspeedtext > 30) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.4) { carspeed += 0.01f; }
                    if (carspeed > 0.4) { carspeed -= 0.01f; }
                    if (carspeedtext > 80) carspeedtext -= 1;
                    if (carspeedtext < 80) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }
            //car7
            if (PlayerPrefs.GetInt("selectedcar") == 7)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 180kms
                    {
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 1.2) { carspeed += 0.01f; }
                    if (carspeedtext < 180) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.1) { carspeed -= 0.01f; }
                    if (carspeedtext > 30) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.3) { carspeed += 0.01f; }
                    if (carspeed > 0.3) { carspeed -= 0.01f; }
                    if (carspeedtext > 70) carspeedtext -= 1;
                    if (carspeedtext < 70) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }
            //car8
            if (PlayerPrefs.GetInt("selectedcar") == 8)
            {
                if (racebtn == 0)//accelerator
                {
                    if (carspeedtext > 100)//max speed 200kms
                    {
                        StartCoroutine("kilometer_100km");
                    }
                    if (carspeed < 1.3) { carspeed += 0.01f; }
                    if (carspeedtext < 200) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else if (racebtn == 2)//brake
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed > 0.1) { carspeed -= 0.01f; }
                    if (carspeedtext > 30) carspeedtext -= 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
                else
                {
                    StopCoroutine("kilometer_100km");
                    if (carspeed < 0.3) { carspeed += 0.01f; }
                    if (carspeed > 0.3) { carspeed -= 0.01f; }
                    if (carspeedtext > 70) carspeedtext -= 1;
                    if (carspeedtext < 70) carspeedtext += 1;
                    car.transform.Translate(Vector3.forward * carspeed);
                    speedtext.text = carspeedtext.ToString();
                }
            }

            //position
            // Button steering and tilt steering both apply. If both are active in the same frame,
            // the sideways moves add up to 0.3 units.
            if (steerbtn == 1)//lefttilt
            {
                car.transform.Translate(Vector3.left * 0.15f);
            }
            if (steerbtn == 2)//right
            {
                car.transform.Translate(Vector3.right * 0.15f);
            }
            if (steerbtn == 0)//idle
            {
                car.transform.Rotate(0, 0, 0);
            }
            // Tilt steers only past 0.2 on the device's x axis, which keeps small hand movements
            // from moving the car. Its sign picks the side, and it moves the same 0.15 units as
            // the buttons.
            if (Input.acceleration.x > .2) {
                car.transform.Translate(Vector3.right * 0.15f);
            } else if (Input.acceleration.x < -.2) {
                car.transform.Translate(Vector3.left * 0.15f);
            }
        }
        //scoring system
        if (closecall == true) {
            scoretime += Time.deltaTime;
            // A pending near miss shows the popup for its level and pays it once the popup has
            // shown for more than 0.8 s. For example, score 3 shows score3 and then adds 300. A
            // score outside 1 to 5 shows and pays nothing until the 10 s reset below clears the
            // flags.
            if (closecallpending == true) {
                if (score == 1) {
                    Debug.Log("closecall1");
                    score1.SetActive(true);
                    popuptime += Time.deltaTime;
                    if (popuptime > 0.8f) {
                        totalscore += 100;
                        popuptime = 0;
                        closecallpending = false;
                        score1.SetActive(false);
                    }
                } else if (score == 2) {
                    Debug.Log("closecall2");
                    score2.SetActive(true);
                    popuptime += Time.deltaTime;
                    if (popuptime > 0.8f) {
                        totalscore += 200;
                        closecallpending = false;
                        score2.SetActive(false);
                        popuptime = 0;
                    }
                } else if (score == 3) {
                    Debug.Log("closecall3");
                    score3.SetActive(true);
                    popuptime += Time.deltaTime;
                    if (popuptime > 0.8f) {
                        totalscore += 300;
                        closecallpending = false;
                        score3.SetActive(false);
                        popuptime = 0;
                    }
                } else if (score == 4) {
                    Debug.Log("closecall4");
                    score4.SetActive(true);
                    popuptime += Time.deltaTime;
                    if (popuptime > 0.8f) {
                        totalscore += 400;
                        closecallpending = false;
                        score4.SetActive(false);
                        popuptime = 0;
                    }
                } else if (score == 5) {
                    Debug.Log("closecall5");
                    score5.SetActive(true);
                    popuptime += Time.deltaTime;
                    if (popuptime > 0.8f) {
                        totalscore += 500;
                        closecallpending = false;
                        score5.SetActive(false);
                        popuptime = 0;
                    }
                }
            }
        }
        // Ten seconds after closecall was set, the streak ends. Both flags clear and score returns
        // to 0, and any popup that has not been paid yet is dropped.
        if (scoretime > 10f) {
            closecall = false;//end
            closecallpending = false;
            scoretime = 0f;
            score = 0;
        }
    }
    //simple
    public void leftbutton() {
        steerbtn = 1;
    }
    public void rightbutton() {
        steerbtn = 2;
    }
    public void buttonup() {
        steerbtn = 0;
    }
    //touch
    public void racepressed() {
        racebtn = 0;
    }
    public void racerelease() {
        racebtn = 1;
    }
    /// <summary>
    /// Braking stays on until breakrelease. Like racerelease, it returns to coasting rather than
    /// stopping the car.
    /// </summary>
    public void breakpressed() {
        racebtn = 2;//brake
    }
    public void breakrelease() {
        racebtn = 1;//stop
    }
    //coroutines
    IEnumerator timer() {
        // time counts down 1 every 0.8 s from 100, reaching 0 after about 80 s, and then the run
        // ends.
        while (pausecheck == false) {
            // Decrements before waiting, so the label drops to 99 in the first frame of the run.
            while (time > 0) {
                time -= 1;
                yield return new WaitForSeconds(0.8f);

            }
            // Setting Gameover makes Update stop all coroutines on its next frame, including this
            // one.
            Gameover = true;
            yield return null;
        }
    }
    IEnumerator kilometer() {
        while (pausecheck == false) {
            while (km > -1) {
                // Adds before waiting, so km reads 0.1 at once and 1.0 after 90 s. Pausing halts
                // it through timeScale.
                km = km + 0.1f;
                yield return new WaitForSeconds(10f);

            }
        }
    }
    IEnumerator kilometer_100km() {
        // Update starts it every frame above 100 km/h; only the first copy runs.
        if (kilometer_100kmrunning) yield break;
        kilometer_100kmrunning = true;
        while (pausecheck == false) {
            while (kmdistance > -1) {
                // Adds before waiting, so every new burst above 100 km/h adds 0.1 at once. For
                // example, three separate 5 s bursts give 0.3, while one 25 s burst gives 0.3 as
                // well.
                kmdistance += 0.1f;
                yield return new WaitForSeconds(10f);

            }
        }
    }
    IEnumerator tscore() {
        while (pausecheck == false) {
            while (totalscore > -1) {
                // Adds before waiting, so the score is 1 at once and about 61 after 60 s, before
                // any near-miss payouts.
                totalscore += 1;
                yield return new WaitForSeconds(1f);
            }
        }
    }
    /// <summary>
    /// Adds 1 every 20 s while oppositecheck is set. Update starts it every frame; only the first
    /// copy runs.
    /// </summary>
    IEnumerator opposite() {
        if (oppositerunning) yield break;
        oppositerunning = true;
        while (pausecheck == false) {
            while (oppositedirection > -1) {
                // Counts before waiting, so a 60 s run in mode 2 scores 4: one point each at 0,
                // 20, 40 and 60 s.
                oppositedirection += 1;
                yield return new WaitForSeconds(20f);

            }
        }
    }
    //level checkpoints and button functions
    public void Home() {
        pausecheck = false;
        Time.timeScale = 1f;
        SceneManager.LoadScene("Mainmenu");
    }
    /// <summary>
    /// Clears the static flags and restores timeScale before reloading, because they persist across
    /// scene loads. Left set, pausecheck would make Update stop time again before the load.
    /// </summary>
    public void restart() {
        tiltscript.Gameover = false;
        pausecheck = false;
        Time.timeScale = 1f;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name, LoadSceneMode.Single);
    }
    /// <summary>
    /// Only raises the flag. Update sets timeScale to 0 on its next frame, and only if Gameover is
    /// not already set.
    /// </summary>
    public void pause() {
        pausemenu.SetActive(true);
        pausecheck = true;
    }
    /// <summary>
    /// Restores timeScale here, because Update never sets it back to 1 on its own.
    /// </summary>
    public void continuebtn() {
        pausemenu.SetActive(false);
        pausecheck = false;
        Time.timeScale = 1f;
    }
    public void moregame() {
        Application.OpenURL("https://sites.google.com/site/garnetia/");
    }
}
