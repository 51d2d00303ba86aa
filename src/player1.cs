/*
 * Moves this object's Rigidbody from the Horizontal and Vertical axes, lifts it while Space is
 * held, and acts on the tag of each trigger it enters. Desks, xiong and Gold deactivate dimain2,
 * while 001, 002 and 003 store a choice in flagofpick.BGMflag and modeflag, tilt sun and
 * deactivate dimain1. Menu tags load Myself or quit, and pickup000 resets the count and loads _00.
 * Tags pickup001 to pickup012 record collection in static flagofpick fields that persist across
 * scene loads for pick_NN scripts to read. Each touched trigger object has its mesh hidden at once
 * and, in most branches, is destroyed 3 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
public class player1 : MonoBehaviour {
    /// <summary>
    /// Filled in Start and used on every FixedUpdate, so the object must carry a Rigidbody.
    /// </summary>
    private Rigidbody player;
    private void Start()
    {
        player = GetComponent<Rigidbody>();
    }

    void FixedUpdate () {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");
        // The axes lie in -1..1, so with force 5, full tilt on both gives (1,0,1)*5, about 7.07,
        // each physics step.
        player.AddForce(new Vector3(x, 0, z)*force);
        if (Input.GetKey(KeyCode.Space)) {

            // Raises the body 3.6 units per second while Space is held, which is 0.072 units per
            // 0.02 s fixed step.
            player.MovePosition(player.position + Vector3.up * Time.deltaTime * 3.6f) ;

        }
    }
    
    private int score = 0;
    public int force = 5;
    private Mesh pick01;

    /// <summary>
    /// These are inspector references: trigger branches call SetActive on dimain1 or dimain2 and
    /// rotate sun, so each must be assigned before its tags are touched.
    /// </summary>
    public GameObject dimain1;
    public GameObject dimain2;
    public GameObject sun;

    private AudioSource bgm1;
    /// <summary>
    /// Only solid contact reaches here; a non-trigger pickup001 is removed at once, leaving flag1,
    /// eatnow and sum01 unchanged.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "pickup001") {
            Destroy(collision.collider.gameObject);
        }
        
    }
    private Quaternion sun01;
    /// <summary>
    /// Separate ifs and one tag per object mean at most one branch runs; each branch needs a
    /// MeshRenderer on the other object, or the access throws.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        
        // Desks, xiong and Gold run identical steps with no enabled check, so re-entering within
        // the 3 s before destruction repeats them.
        if (other.tag == "Desks")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            dimain2.SetActive(false);
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "xiong")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            dimain2.SetActive(false);
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "Gold")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            dimain2.SetActive(false);
            Destroy(other.gameObject, 3f);
        }
        // Tags 001, 002 and 003 differ only in the value 1, 2 or 3 written to both BGMflag and
        // modeflag, and in the sun's x angle of -7, 5 or 30 degrees. Euler sets an absolute
        // rotation, so the last of them touched decides sun's pose.
        if (other.tag == "001")
        {
            flagofpick.BGMflag = 1;
            flagofpick.modeflag = 1;
            sun.transform.rotation = Quaternion.Euler(-7f,180f,180f);
            other.GetComponent<MeshRenderer>().enabled = false;
            dimain1.SetActive(false);
            Destroy(other.gameObject,3f);
        }
        if (other.tag == "002")
        {
            flagofpick.BGMflag = 2;
            flagofpick.modeflag = 2;
            sun.transform.rotation = Quaternion.Euler(5, 180f, 180f);
            other.GetComponent<MeshRenderer>().enabled = false;
            dimain1.SetActive(false);
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "003")
        {
            flagofpick.BGMflag = 3;
            flagofpick.modeflag = 3;
            sun.transform.rotation = Quaternion.Euler(30, 180f, 180f);
            other.GetComponent<MeshRenderer>().enabled = false;
            dimain1.SetActive(false);
            Destroy(other.gameObject,3f);
        }
        if (other.tag == "UIabout")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            Application.LoadLevel("Myself");
        }
        if (other.tag == "UIOUT")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            // Quit ends a built player and is ignored in the editor.
            Application.Quit();
        }
        if (other.tag == "pickup000") {
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
            // Only sum01 and BGMflag are reset; flag1 to flag12, eatnow and modeflag keep their
            // values, so pick_NN scripts reading those flags still destroy their objects after _00
            // loads while sum01 counts from 0.
            flagofpick.sum01 = 0;
            flagofpick.BGMflag = 0;
            Application.LoadLevel("_00");
        }
        // Pickup N sets eatnow to N and flagN to 1, and adds one to sum01, once: its hidden mesh
        // stops a second touch. pick_NN reads flagN in Start to remove the pickup after a scene load.
        if (other.tag == "pickup001" && other.GetComponent<MeshRenderer>().enabled)
        {
            // eatnow holds only the latest pickup: taking pickup003 and then pickup007 from sum01
            // 0 leaves eatnow at 7 and sum01 at 2.
            flagofpick.eatnow = 1;
            flagofpick.flag1 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup002" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 2;
            flagofpick.flag2 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup003" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 3;
            flagofpick.flag3 = 1;
            flagofpick.sum01 =flagofpick.sum01+ 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup004" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 4;
            flagofpick.flag4 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup005" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 5;
            flagofpick.flag5 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup006" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 6;
            flagofpick.flag6 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup007" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 7;
            flagofpick.flag7 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup008" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 8;
            flagofpick.flag8 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup009" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 9;
            flagofpick.flag9 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup010" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 10;
            flagofpick.flag10 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup011" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 11;
            flagofpick.flag11 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup012" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.eatnow = 12;
            flagofpick.flag12 = 1;
            flagofpick.sum01 = flagofpick.sum01 + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }

    }
}
