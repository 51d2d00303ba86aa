/*
 * Destroys this object at Start when flagofpick.flag6 has become 1.
 */
using UnityEngine;

public class pick_06 : MonoBehaviour {

    void Start()
    {
        if (flagofpick.flag6 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
