/*
 * Chases the player's object: FixedUpdate steps this object toward it on x and z and turns it
 * about y, while Update counts frames and, at random intervals, makes it hop through its Rigidbody
 * or snaps its rotation back to the one saved in Start. Start must run first, since it caches both
 * transforms, randomizes speed and size, and saves that rotation.
 */
using UnityEngine;

public class NpcChaserA : MonoBehaviour
{
    Transform Tr_npc001;
    Transform Tr_player;
    public float move_speed = 0.009f;
    public float turn_speed = 2;
    public GameObject player;
    Vector3 start_Rotion;
    int f1;
    int jump_period,reset_period;
    int step_cnt = 1;
    // Start is called before the first frame update
    void Start()
    {
        Tr_npc001 = gameObject.GetComponent<Transform>();
        Tr_player = player.GetComponent<Transform>();
        // Random.Range with ints excludes the max, so the factor is 1 or 2 and speed becomes 0.009
        // or 0.018.
        move_speed = move_speed * Random.Range(1, 3);
        start_Rotion = Tr_npc001.localEulerAngles;
        // The factor is 0.1 times 5..29, so the object ends up 0.5x to 2.9x its scene size.
        Tr_npc001.localScale = Tr_npc001.localScale*0.1f*Random.Range(5,30);
    }
    // Update is called once per frame
    void Update()
    {
            // Both periods are drawn again every frame, so a hop fires whenever the current count
            // divides the latest draw, not on a fixed rhythm.
            jump_period = Random.Range(70,150);
            reset_period = Random.Range(370,550);
            step_cnt=step_cnt+ 1;
        if(step_cnt % jump_period == 0)
        { 
            jump1();
        }
        if(step_cnt % reset_period == 0)
        { 
            start_localEulerAngles();
        }
    }
    private void FixedUpdate()
    {
        if (Tr_npc001.position.x > Tr_player.position.x+move_speed)
        {
            // Each step is move_speed squared, e.g. 0.009 gives 0.000081 units per physics tick.
            Tr_npc001.position += new Vector3(-move_speed, 0, 0) * move_speed;
        }
        else if (Tr_npc001.position.x < Tr_player.position.x)
        {
            Tr_npc001.position += new Vector3(move_speed, 0, 0) * move_speed;
        }

        if (Tr_npc001.position.z > Tr_player.position.z+move_speed)
        {
            Tr_npc001.position += new Vector3(0, 0, -move_speed) * move_speed;
        }
        else if (Tr_npc001.position.z < Tr_player.position.z)
        {
            Tr_npc001.position += new Vector3(0, 0, move_speed) * move_speed;
        }
        // The else branch holds whenever the first one fails, so the object is always turning at
        // 80 degrees per second, one way or the other.
        if (Tr_npc001.localEulerAngles.y+50 < Tr_player.localEulerAngles.y + 10)
        {
            Tr_npc001.Rotate(Vector3.up * Time.deltaTime * 80);
        }
        else if (Tr_npc001.localEulerAngles.y + 50 > Tr_player.localEulerAngles.y - 10)
        {
            Tr_npc001.Rotate(Vector3.up * Time.deltaTime * (-80));
        }
    }
    float mJumpSpeed = 1;
    void jump1()
    {

        GetComponent<Rigidbody>().velocity += new Vector3(0, 7, 0);
        GetComponent<Rigidbody>().AddForce(Vector3.up * mJumpSpeed);

    }
    void start_localEulerAngles()
    {
        Tr_npc001.localEulerAngles = start_Rotion;

    }
}
