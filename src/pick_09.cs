using UnityEngine;

public class pick_09 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        // Removes this pickup on load once flag9 records it as collected.
        if (flagofpick.flag9 == 1)
        {
            Destroy(this.gameObject);
        }
    }
}
