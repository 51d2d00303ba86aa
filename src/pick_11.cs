/*
 * Destroys this object at Start when flagofpick.flag11 has become 1.
 */
using UnityEngine;

public class pick_11 : MonoBehaviour {
    void Start()
    {
        if (flagofpick.flag11 == 1)
        {
            Destroy(this.gameObject);

        }

    }
    }
