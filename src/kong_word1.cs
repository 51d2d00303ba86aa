/*
 * Plays this object's AudioSource and activates word1 whenever a collider tagged player1 enters
 * this trigger; each later entry repeats both.
 */
using UnityEngine;

public class kong_word1 : MonoBehaviour {
    public GameObject word1;
    private AudioSource m1;
	// Use this for initialization
	void Start () {
        m1 =gameObject.GetComponent<AudioSource>();

    }

    private void OnTriggerEnter(Collider other)
    {
        
        if (other.tag == "player1")
        {
            m1.Play();
            word1.SetActive(true);
        }
        
            
        
    }
}
