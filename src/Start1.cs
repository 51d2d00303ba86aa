using UnityEngine;
using UnityEngine.SceneManagement;

public class Start1 : MonoBehaviour {
	public GameObject kaishi;
	// Use this for initialization
	void Start () {
		// Switched on at scene start, so it can be left inactive in the editor.
		kaishi.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
