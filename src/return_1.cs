/*
 * Moves this object's Rigidbody from the Horizontal and Vertical axes, lifts it while Space is
 * held, and keeps a per-instance score of pickups taken. Touching gamestart loads scene 02 once
 * score is at least 1, or deactivates floor while score is 0. pickup000 raises score, shows it in
 * text and loads _00, while pickup001 to pickup012 set the matching flagofpick flag that pick_NN
 * scripts read after a load.
 */
using UnityEngine;
using UnityEngine.UI;

public class return_1 : MonoBehaviour {
    private Rigidbody player;
    /// <summary>
    /// Written only by the pickup000 branch, so it must be assigned before that tag is touched.
    /// </summary>
    public Text text;
    /// <summary>
    /// Deactivated when gamestart is entered with score 0.
    /// </summary>
    public GameObject floor;
    public GameObject wintext;
    /// <summary>
    /// Starts at 0 and only grows, so exactly one of the two gamestart tests holds on each entry.
    /// </summary>
    private int score = 0;
    public int force = 5;
    private Mesh pick01;
    // Use this for initialization
    private void Start()
    {
        player = GetComponent<Rigidbody>();
    }
        
    
    private void FixedUpdate()
    {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");
        // Full tilt on both axes with force 5 gives about 7.07 of force each physics step.
        player.AddForce(new Vector3(x, 0, z)*force);

        if (Input.GetKey(KeyCode.Space))
        {

            // Rises 3.6 units per second while Space is held, which is 0.072 units per 0.02 s
            // step.
            player.MovePosition(player.position + Vector3.up * Time.deltaTime * 3.6f);

        }
    }
        /// <summary>
        /// Solid contact only; a non-trigger pickup001 is removed at once, without flag1 or score
        /// changing.
        /// </summary>
        private void OnCollisionEnter(Collision collision)
        {
        if (collision.collider.tag == "pickup001")
        {
            Destroy(collision.collider.gameObject);
        }
        
    }


    /// <summary>
    /// Tags are tested with separate ifs, one tag per object; every branch reading MeshRenderer
    /// needs one on the other object, or the access throws.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {

        // Example: take pickup005, moving score from 0 to 1, then enter gamestart and scene 02
        // loads. Enter it first and only floor is deactivated, with the gamestart mesh left
        // visible.
        if (other.tag == "gamestart"&&score>=1)
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            Application.LoadLevel("02");
        }
        if(other.tag == "gamestart"&&score==0)
        {
            floor.SetActive(false);
        }
        if (other.tag == "UIabout")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            Application.LoadLevel("Myself");
        }
        if (other.tag == "UIOUT")
        {
            other.GetComponent<MeshRenderer>().enabled = false;
            Application.Quit();
        }
        // There is no enabled check; text shows the new score just before _00 replaces the scene.
        if (other.tag == "pickup000")
        {
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            text.text=score.ToString();
            Destroy(other.gameObject, 3f);
            Application.LoadLevel("_00");
        }
        // Sets flagN and raises score once, while the pickup still shows, but leaves text unchanged.
        if (other.tag == "pickup001" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag1 = 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            score = score + 1;
            Destroy(other.gameObject, 3f);
        }
        // pickup002 to pickup012 repeat the pickup001 steps with their own flag, and statement
        // order inside a branch does not change the result.
        if (other.tag == "pickup002" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag2 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup003" && other.GetComponent<MeshRenderer>().enabled)
        {flagofpick.flag3 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup004" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag4 = 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            score = score + 1;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup005" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag5 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup006" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag6 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup007" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag7 = 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            score = score + 1;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup008" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag8 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup009" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag9 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup010" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag10 = 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            score = score + 1;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup011" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag11 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }
        if (other.tag == "pickup012" && other.GetComponent<MeshRenderer>().enabled)
        {
            flagofpick.flag12 = 1;
            score = score + 1;
            other.GetComponent<MeshRenderer>().enabled = false;
            Destroy(other.gameObject, 3f);
        }

    }
}
