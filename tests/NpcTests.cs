using UnityEngine;
using Xunit;

public class NpcTests
{
    [Fact]
    public void NpcChaserBChasesOnlyOnceTheMinesweeperIsLost()
    {
        saolei_gameobject.dietext_ui_flag = 0;
        saolei_gameobject.map_mine_createprobability = 1;
        var player = new GameObject("player");
        player.transform.position = new Vector3(5, 0, 5);
        var npc = new GameObject("npc");
        npc.AddComponent<Rigidbody>();
        npc.AddComponent<NpcChaserB>().player = player;
        npc.SendMessage("Start");

        for (int i = 0; i < 10; i++) npc.SendMessage("Update");
        Assert.Equal(0f, npc.transform.position.x);
        Assert.Equal(0f, npc.transform.position.z);

        Scene06.Build();
        Scene06.Shoot(1, 1);
        for (int i = 0; i < 10; i++) npc.SendMessage("Update");
        Assert.True(npc.transform.position.x > 0 && npc.transform.position.z > 0);
    }
}
