/*
 * Destroys this object at Start when flagofpick.flag8 has become 1.
 */
using UnityEngine;

public class pick_08 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag8 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
