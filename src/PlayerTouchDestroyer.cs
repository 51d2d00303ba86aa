/*
 * Destroys its own object when a collider tagged player1 enters its trigger.
 */
using UnityEngine;

public class PlayerTouchDestroyer : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		if (other.tag == "player1") {
			Destroy (this.gameObject);
		}

	}
}
