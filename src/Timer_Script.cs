using UnityEngine;

/// <summary>
/// The race runs while startRace is set; countdownjava sets it when its countdown shows GO.
/// </summary>
public class Timer_Script : MonoBehaviour
{
    public static bool startRace;
}
