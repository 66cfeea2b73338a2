using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Names of the race's finishers in order; lapcounter adds the player and shows the list.
/// </summary>
public class PlayerManager : MonoBehaviour
{
    public static List<string> playerList = new List<string>();

    void Start()
    {
        playerList.Clear();
    }
}
