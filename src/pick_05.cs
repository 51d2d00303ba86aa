/*
 * Destroys this object at Start when flagofpick.flag5 has become 1.
 */
using UnityEngine;

public class pick_05 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag5 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
