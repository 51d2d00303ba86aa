/*
 * When a collider tagged player1 enters the trigger, hides word1 and shows word2.
 */
using UnityEngine;

public class WordSwitcher : MonoBehaviour {
	public GameObject word1;
	public GameObject word2;

	void OnTriggerEnter (Collider other) {
		if (other.tag == "player1") {
			word1.SetActive (false);
			word2.SetActive (true);
		}
	}
}
