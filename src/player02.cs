/*
 * Drives a Rigidbody from the Horizontal and Vertical axes, lifts it while Space is held, and
 * reacts to the tag of each trigger it enters: menu tags load a scene or quit, and pickup001 to
 * pickup012 set the matching flagofpick flag and raise a local score once each. All of this
 * behaviour sits in the nested player02.player1 type, and the outer class declares nothing else.
 * The flags are static, so they outlive scene loads, and pick_NN scripts read them to destroy
 * pickups that were already collected.
 */
using UnityEngine;

public class player02 : MonoBehaviour
{

    /// <summary>
    /// This is a class separate from the top-level player1 despite having the same simple name, and
    /// both write the same flagofpick flags.
    /// </summary>
    public class player1 : MonoBehaviour
    {

        /// <summary>
        /// Filled in Start; FixedUpdate dereferences it, so the object must carry a Rigidbody.
        /// </summary>
        private Rigidbody player;

        public GameObject wintext;
        private int score = 0;
        /// <summary>
        /// Scales the input: full tilt on both axes gives (1,0,1)*5, a force of about 7.07 each
        /// physics step.
        /// </summary>
        public int force = 5;
        private Mesh pick01;
        private void Start()
        {
            player = GetComponent<Rigidbody>();
        }
        private void FixedUpdate()
        {
            float x = Input.GetAxis("Horizontal");
            float z = Input.GetAxis("Vertical");
            player.AddForce(new Vector3(x, 0, z) * force);

            if (Input.GetKey(KeyCode.Space))
            {

                // Lifts the body 3.6 units per second while Space is held; at a 0.02 s fixed step
                // that is 0.072 units a step.
                player.MovePosition(player.position + Vector3.up * Time.deltaTime * 3.6f);

            }
        }
        /// <summary>
        /// Fires only on solid, non-trigger contact; such a pickup001 is removed at once without
        /// setting flag1 or changing score.
        /// </summary>
        private void OnCollisionEnter(Collision collision)
        {
            if (collision.collider.tag == "pickup001")
            {
                Destroy(collision.collider.gameObject);
            }

        }


        /// <summary>
        /// Tags are tested with separate ifs, and an object has one tag, so at most one branch
        /// runs. Each branch needs a MeshRenderer on the other object, or GetComponent returns null
        /// and the access throws.
        /// </summary>
        private void OnTriggerEnter(Collider other)
        {

            if (other.tag == "gamestart")
            {
                other.GetComponent<MeshRenderer>().enabled = false;
                Application.LoadLevel("02");
            }
            if (other.tag == "UIabout")
            {
                other.GetComponent<MeshRenderer>().enabled = false;
                Application.LoadLevel("Myself");
            }
            if (other.tag == "UIOUT")
            {
                other.GetComponent<MeshRenderer>().enabled = false;
                // Application.Quit ends a built player and is ignored in the editor.
                Application.Quit();
            }
            // With no enabled check, pickup000 counts on every entry, then scene 00 loads and
            // nothing is stored in flagofpick.
            if (other.tag == "pickup000")
            {
                score = score + 1;
                other.GetComponent<MeshRenderer>().enabled = false;
                Destroy(other.gameObject, 3f);
                Application.LoadLevel("00");
            }
            // The enabled test counts each pickup once: the mesh is hidden at once but the object
            // lives 3 s more. So entering pickup001 twice within that time sets flag1 to 1 and
            // raises score from 0 to 1, not 2.
            if (other.tag == "pickup001" && other.GetComponent<MeshRenderer>().enabled)
            {
                flagofpick.flag1 = 1;
                other.GetComponent<MeshRenderer>().enabled = false;
                score = score + 1;
                Destroy(other.gameObject, 3f);
            }
            if (other.tag == "pickup002" && other.GetComponent<MeshRenderer>().enabled)
            {
                flagofpick.flag2 = 1;
                score = score + 1;
                other.GetComponent<MeshRenderer>().enabled = false;
                Destroy(other.gameObject, 3f);
            }
            if (other.tag == "pickup003" && other.GetComponent<MeshRenderer>().enabled)
            {
                flagofpick.flag3 = 1;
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
}
