/*
 * Destroys this object at Start when flagofpick.flag4 has become 1.
 */
using UnityEngine;

public class pick_04 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag4 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
