using UnityEngine;

public class RoatateCamera : MonoBehaviour
{
    public float senstivity = 5;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Negated Mouse Y makes upward mouse movement tilt the view up.
        transform.eulerAngles += new Vector3(-Input.GetAxis("Mouse Y") * senstivity, Input.GetAxis("Mouse X") *
            senstivity, 0);
    }
}
