using UnityEngine;

public class saolei_effect : MonoBehaviour
{
    // Start is called before the first frame update炸开的特效
    public GameObject effectObject;//特效
    void Start()
    {
        
    }

    /// <summary>
    /// Turns the effect on only for objects tagged "zidan"; the effect is never turned off here.
    /// </summary>
    void OnTriggerEnter(Collider coll)
    {
        Debug.Log("!!");
        if (coll.gameObject.tag == "zidan")
        {//播放特效的
            Debug.Log("@");
            effectObject.SetActive(true);
        }
    }
}
