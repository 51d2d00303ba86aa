/*
 * Drives a Rigidbody from the input axes, lets Space lift it, and reacts to trigger volumes by
 * tag. Menu-style triggers load scenes or quit, while tagged pickups raise a per-instance score,
 * hide their mesh, set a matching flag on flagofpick and are destroyed three seconds later. Start
 * must run before FixedUpdate, since movement uses the Rigidbody cached there.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController:MonoBehaviour {

	/// <summary>
	/// Cached in Start; stays null if the object has no Rigidbody.
	/// </summary>
	Rigidbody player;
	/// <summary>
	/// Scales the input vector: with hor 1 and ver 0 the push is (5, 0, 0) each physics step.
	/// </summary>
	public int force = 5;

	public Text text;
	public GameObject floor;

	public GameObject wintext;

	/// <summary>
	/// Starts at 0 and is only ever incremented, so the two gamestart branches never both run.
	/// </summary>
	int score; 

	Mesh pick01;

	void Start() {
		player = GetComponent<Rigidbody> ();
	}
	void FixedUpdate() {
		float hor = Input.GetAxis ("Horizontal");
		float ver = Input.GetAxis ("Vertical");

		player.AddForce (new Vector3 (hor, 0, ver) * force);
		if (Input.GetKey (KeyCode.Space)) {
			// Inside FixedUpdate, deltaTime is the fixed step, so at 0.02 s this lifts 0.072 units
			// per step, or 3.6 units per second while Space is held.
			player.MovePosition (player.position + Vector3.up * Time.deltaTime * 3.6f);
		}
		
		
	}
	void OnCollisionEnter(Collision collision) {
		
		// A solid hit on this tag removes the object at once, without scoring or setting its flag.
		if (collision.collider.tag == "pickup001") {
			
			
			Destroy (collision.collider.gameObject);
			
		}
	}
	void OnTriggerEnter(Collider other) {

		// Once at least one pickup is collected, the start trigger hides itself and loads scene
		// "04".
		if(other.tag == "gamestart"&& score>=1){
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			Application.LoadLevel ("04");
		}
		// With nothing collected, the start trigger instead deactivates the assigned floor object.
		if(other.tag == "gamestart" && score==0){
		
			floor.SetActive (false);
		}
		if( other.tag == "UIabout"){
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			Application.LoadLevel ("Myself");
		}
		if( other.tag == "UIOUT"){
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			Application.Quit ();
		}



		// Counts the pickup, updates the label and schedules removal, then loads scene "_00"
		// straight away.
		if (other.tag == "pickup000")  {
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			text.text = score.ToString ();
			
			Destroy (other.gameObject,3);
			Application.LoadLevel ("_00");
		}

		// Each numbered pickup hides its mesh at once and is destroyed 3 s later; until then its
		// collider still triggers, so only a pickup whose mesh still shows counts.
		if (other.tag == "pickup001" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			// Sets this pickup's field on flagofpick, which is accessed through the type rather
			// than through this component.
			flagofpick.flag1=1;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			score++;
			Destroy (other.gameObject,3);
			
		}
		if (other.tag == "pickup002" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag2=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			Destroy (other.gameObject,3);
		}
		if (other.tag == "pickup003" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag3=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			// Only pickups 003, 006, 009 and 012 refresh the label, so after the others it keeps
			// showing the previous number.
			text.text = score.ToString ();
			
			Destroy (other.gameObject,3);
		}
		if (other.tag == "pickup004" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag4=1;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			score++;
			
			Destroy (other.gameObject,3);
		}
		if (other.tag == "pickup005" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag5=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			Destroy (other.gameObject,3);
			
			
		}
		if (other.tag == "pickup006" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag6=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			text.text = score.ToString ();
			
			Destroy (other.gameObject,3);
			
			
		}
		if (other.tag == "pickup007" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag7=1;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			score++;
			
			Destroy (other.gameObject,3);
			
		}
		if (other.tag == "pickup008" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag8=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			Destroy(other.gameObject,3);
			
		}
		if (other.tag == "pickup009" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag9=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			text.text = score.ToString ();
			
			Destroy (other.gameObject,3);
			
			
		}
		if (other.tag == "pickup010" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag10=1;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			score++;
			
			Destroy (other.gameObject,3);
			
		}
		if (other.tag == "pickup011" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag11=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			Destroy (other.gameObject,3);
			
		}
		if (other.tag == "pickup012" && other.gameObject.GetComponent<MeshRenderer> ().enabled) {
			flagofpick.flag12=1;
			
			score++;
			
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			
			text.text = score.ToString ();
			
			Destroy (other.gameObject,3);
			
		}

	}

}
