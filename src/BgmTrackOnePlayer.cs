using UnityEngine;

public class BgmTrackOnePlayer : MonoBehaviour {
	AudioSource mu1;//播放器
                   

    /// <summary>
    /// Latch so Play is called once; calling Play every frame would restart the clip.
    /// </summary>
    int flagplay = 1;
    // Use this for initialization
    void Start () {
        mu1 = gameObject.GetComponent<AudioSource>();
  
    }
	// Update is called once per frame
	void Update ()
    {
        // Only starts when the shared BGM selector is 1; the other two players wait for 2 and 3.
        if (flagplay == 1 && flagofpick.BGMflag == 1)
        {
            mu1.Play();
            flagplay = 0;
        }
    }
}
