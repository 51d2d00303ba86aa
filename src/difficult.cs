using UnityEngine;

public class difficult : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Hides at once but keeps the object alive for 3 seconds before destroying it.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
            if (other.tag == "player1")
            {
                GetComponent<MeshRenderer>().enabled = false;
                Destroy(this.gameObject,3);

            }
    }
}
