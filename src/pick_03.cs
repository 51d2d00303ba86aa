/*
 * Destroys this object at Start when flagofpick.flag3 has become 1.
 */
using UnityEngine;

public class pick_03 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag3 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
