using UnityEngine;

public class UpdataGI : MonoBehaviour {
	private float hue =0.001f;
	// Update is called once per frame
	void Update () {
		if (hue < 1) {
			// One hue cycle takes about 1000 frames, so speed follows frame rate.
			hue += 0.001f;
		} else {
			hue = 0;
		}
		gameObject.GetComponent<Renderer>().material.SetColor("_EmissionColor",Color.HSVToRGB(hue,1f,2f));
	}
}
