/*
 * Checks the two NPC chasers, each started on a body at the origin with a player at (5, 0, 5).
 * NpcChaserB moves only after the minesweeper has been lost, and NpcChaserA steps toward the
 * player and can jump.
 */
using UnityEngine;
using Xunit;

public class NpcTests
{
    // A player a few units away from an NPC body at the origin, with the chaser T started.
    static GameObject Npc<T>() where T : MonoBehaviour, new()
    {
        var player = new GameObject("player");
        player.transform.position = new Vector3(5, 0, 5);
        var npc = new GameObject("npc");
        npc.AddComponent<Rigidbody>();
        npc.AddComponent<T>();
        // Only the chaser type T is present. The other GetComponent gives null, and ?. skips that
        // assignment.
        npc.GetComponent<NpcChaserA>()?.player = player;
        npc.GetComponent<NpcChaserB>()?.player = player;
        npc.SendMessage("Start");
        return npc;
    }

    [Fact]
    public void NpcChaserBChasesOnlyOnceTheMinesweeperIsLost()
    {
        saolei_gameobject.dietext_ui_flag = 0;
        // A probability of 1 fills every cell with mines, so the later shot at (1, 1) is sure to
        // lose.
        saolei_gameobject.map_mine_createprobability = 1;
        var npc = Npc<NpcChaserB>();

        // With no loss recorded, ten Updates leave the NPC at the origin.
        for (int i = 0; i < 10; i++) npc.SendMessage("Update");
        Assert.Equal(0f, npc.transform.position.x);
        Assert.Equal(0f, npc.transform.position.z);

        // Building scene 06 and shooting a mine sets the loss. The same NPC must then move toward
        // the player, into positive x and z.
        Scene06.Build();
        Scene06.Shoot(1, 1);
        for (int i = 0; i < 10; i++) npc.SendMessage("Update");
        Assert.True(npc.transform.position.x > 0 && npc.transform.position.z > 0);
    }

    [Fact]
    public void NpcChaserAStepsTowardThePlayerAndJumps()
    {
        var npc = Npc<NpcChaserA>();

        npc.SendMessage("FixedUpdate");
        Assert.True(npc.transform.position.x > 0 && npc.transform.position.z > 0);
        // The step toward the player stays on the ground; y is unchanged.
        Assert.Equal(0f, npc.transform.position.y);

        npc.SendMessage("jump1");
        // The expected upward speed is 7 plus one Time.deltaTime, within four decimal places.
        Assert.Equal(7 + Time.deltaTime, npc.GetComponent<Rigidbody>().velocity.y, 4);
    }
}
