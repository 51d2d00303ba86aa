/*
 * Destroys this object at Start when flagofpick.flag12 has become 1.
 */
using UnityEngine;

public class pick_12 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag12 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
