/*
 * When a gamestart-tagged collider enters, hides its mesh and loads scene 01.
 */
using UnityEngine;

public class return_2 : MonoBehaviour {
    
    private void OnTriggerEnter(Collider other)
    {

        if (other.tag == "gamestart")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            Application.LoadLevel("01");
        }
    }
}
