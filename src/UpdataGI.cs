using UnityEngine;

public class UpdataGI : MonoBehaviour {
	private float tempTime =0.001f;
	// Update is called once per frame
	void Update () {
		if (tempTime < 1) {
			// One hue cycle takes about 1000 frames, so speed follows frame rate.
			tempTime += 0.001f;
		} else {
			tempTime = 0;
		}
		gameObject.GetComponent<Renderer>().material.SetColor("_EmissionColor",Color.HSVToRGB(tempTime,1f,2f));
	}
}
