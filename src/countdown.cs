using UnityEngine;

/// <summary>
/// Empty component; attaching it changes nothing.
/// </summary>
public class countdown : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
