using UnityEngine;

public class Destroy01 : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Polled every frame; the object goes as soon as the shared counter reaches 1.
        if (flagofpick.sum01 >= 1)
        {
            Destroy(this.gameObject, 0);
        }

    }
}
