/*
 * Destroys this object at Start when flagofpick.flag2 has become 1.
 */
using UnityEngine;

public class pick_02 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag2 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
