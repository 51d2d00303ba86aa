/*
 * Follows the player only after a loss: Update steps this object toward the player on x and z and
 * turns it about y while the shared loss flag is 1. FixedUpdate counts physics ticks to fire hops
 * and rotation resets on periods fixed once in Start. Start caches both transforms, sets speed and
 * scale, saves the reset rotation and places the object at its adjusted start position.
 */
using UnityEngine;

public class NpcChaserB : MonoBehaviour
{
    Transform Tr_npc001;
    Transform Tr_player;
    public float move_speed = 0.01f;
    public float turn_speed = 2;
    public GameObject player;
    Vector3 start_position,start_Rotion;
    int f1;
    int jump_period,reset_period;
    int step_cnt = 1;
    // Start is called before the first frame update
    void Start()
    {
        Tr_npc001 = gameObject.GetComponent<Transform>();
        Tr_player = player.GetComponent<Transform>();
        // Both bounds are 10, so the factor is 10 and move_speed becomes 0.1; each chase step
        // below then moves 0.1 x 0.1 = 0.01 units.
        move_speed = move_speed * Random.Range(10, 10);
        start_Rotion = Tr_npc001.localEulerAngles;
        start_position = Tr_npc001.position;
        // Also always 10: the scale stays x1.0 and the height offset scale_tenths - 10 is 0.
        int scale_tenths = Random.Range(10, 10);
        Tr_npc001.localScale = Tr_npc001.localScale*0.1f*scale_tenths;
        start_position.y = start_position.y + scale_tenths-10;
        Tr_npc001.position = start_position;
        // The periods are drawn only once, so hops repeat every 500..599 ticks and rotation resets
        // every 1000..1549 ticks.
        jump_period = Random.Range(500, 600);
        reset_period = Random.Range(1000, 1550);
    }

    private void FixedUpdate()
    {
        step_cnt = step_cnt + 1;
        if (step_cnt % jump_period == 0)
        {
            jump1();
        }
        if (step_cnt % reset_period == 0)
        {
            start_localEulerAngles();
        }
    }
    void Update()
    {
        // Chasing only happens while the die flag saolei_gameobject.dietext_ui_flag is 1;
        // otherwise the NPC stays put apart from jumps.
        if (saolei_gameobject.dietext_ui_flag == 1)
        {
            // No x step is taken while this object lies between the player's x and one unit above
            // it.
            if (Tr_npc001.position.x > Tr_player.position.x + 1)
            {
                Tr_npc001.position += new Vector3(-move_speed, 0, 0) * move_speed;
            }
            else if (Tr_npc001.position.x < Tr_player.position.x)
            {
                Tr_npc001.position += new Vector3(move_speed, 0, 0) * move_speed;
            }

            if (Tr_npc001.position.z > Tr_player.position.z + 1)
            {
                Tr_npc001.position += new Vector3(0, 0, -move_speed) * move_speed;
            }
            else if (Tr_npc001.position.z < Tr_player.position.z)
            {
                Tr_npc001.position += new Vector3(0, 0, move_speed) * move_speed;
            }
            // The +360 on both sides cancels out; when the first test fails the second always
            // holds, so the object is always turning at 40 degrees per second.
            if (Tr_npc001.localEulerAngles.y + 60 + 360 < Tr_player.localEulerAngles.y+360 + 20)
            {
                Tr_npc001.Rotate(Vector3.up * Time.deltaTime * 40);
            }
            else if (Tr_npc001.localEulerAngles.y + 60 + 360 > Tr_player.localEulerAngles.y + 360 - 20)
            {
                Tr_npc001.Rotate(Vector3.up * Time.deltaTime * (-40));
            }
            }
    }
    float mJumpSpeed = 1;
    void jump1()
    {

        // Adds 2 to upward velocity plus a small upward force; a Rigidbody must be on this object.
        GetComponent<Rigidbody>().velocity += new Vector3(0, 2, 0);

        GetComponent<Rigidbody>().AddForce(Vector3.up * mJumpSpeed);

    }
    void start_localEulerAngles()
    {
        Tr_npc001.localEulerAngles = start_Rotion;

    }
}
