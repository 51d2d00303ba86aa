/*
 * Destroys this object at Start when flagofpick.flag10 has become 1.
 */
using UnityEngine;

public class pick_10 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag10 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
