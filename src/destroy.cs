using UnityEngine;

/// <summary>
/// Empty component; it destroys nothing when attached.
/// </summary>
public class destroy : MonoBehaviour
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
