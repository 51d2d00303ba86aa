using UnityEngine;

public class Rself : MonoBehaviour {

    // Update is called once per frame
    void Update ()
    {
        // Turns one degree about Y per rendered frame, so the speed follows the frame rate. At 60
        // fps that is 60 degrees per second.
        transform.Rotate(new Vector3(0, 1, 0));

    }
}
