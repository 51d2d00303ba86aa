using UnityEngine;

public class pick_01 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Removes this pickup on load once flag1 records it as collected.
        if (flagofpick.flag1 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
