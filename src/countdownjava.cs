/*
 * Shows a red GET READY label above a 3, 2, 1, GO count, one second per step. It also gates the
 * race through Timer_Script.startRace: the flag is cleared when the coroutine starts and set at
 * GO, which lets the AI cars begin driving. GO stays on screen one more second, then the display
 * is hidden.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class countdownjava : UnityEngine.MonoBehaviour
{
    private string countdown = string.Empty;
    private bool showCountdown;
    private UnityEngine.GUIStyle guiStyle;

    public virtual void Start()
    {
        StartCoroutine(getReady());
    }

    public virtual void Update() {}

    public virtual System.Collections.IEnumerator getReady()
    {
        Timer_Script.startRace = false;
        showCountdown = true;
        countdown = "3";
        yield return new UnityEngine.WaitForSeconds(1f);
        countdown = "2";
        yield return new UnityEngine.WaitForSeconds(1f);
        countdown = "1";
        yield return new UnityEngine.WaitForSeconds(1f);
        countdown = "GO";
        Timer_Script.startRace = true;
        yield return new UnityEngine.WaitForSeconds(1f);
        showCountdown = false;
        countdown = string.Empty;
    }

    public virtual void OnGUI()
    {
        // A fresh style is built on every OnGUI call. Both boxes are placed from the screen centre
        // using integer maths: at width 1280, the label starts at x 520 and the count at x 620.
        guiStyle = new UnityEngine.GUIStyle();
        guiStyle.fontSize = 50;
        if (showCountdown)
        {
            guiStyle.fontSize = 50;
            UnityEngine.GUI.color = UnityEngine.Color.red;
            UnityEngine.GUI.Box(
                new UnityEngine.Rect(
                    UnityEngine.Screen.width / 2 - 120,
                    120,
                    200,
                    200),
                "GET READY",
                guiStyle);
            guiStyle.fontSize = 90;
            UnityEngine.GUI.color = UnityEngine.Color.white;
            UnityEngine.GUI.Box(
                new UnityEngine.Rect(
                    UnityEngine.Screen.width / 2 - 20,
                    165,
                    200,
                    200),
                countdown,
                guiStyle);
        }
    }

    public virtual void Main() {}
}
