/*
 * Destroys this object at Start when flagofpick.flag7 has become 1.
 */
using UnityEngine;

public class pick_07 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag7 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
