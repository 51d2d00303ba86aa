using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BallTests
{
    // An object the ball can touch, as a scene would hold it: a tag, a MeshRenderer and a Collider.
    internal static Collider Marker(string tag)
    {
        var marker = new GameObject(tag) { tag = tag };
        marker.AddComponent<MeshRenderer>();
        return marker.AddComponent<Collider>();
    }

    [Fact]
    public void Player1PickupSetsItsFlagAndCountsIt()
    {
        flagofpick.flag3 = flagofpick.eatnow = flagofpick.sum01 = 0;
        var ball = new GameObject("ball");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<player1>();
        var pickup = Marker("pickup003");

        ball.SendMessage("Start");
        ball.SendMessage("OnTriggerEnter", pickup);

        Assert.Equal(1, flagofpick.flag3);
        Assert.Equal(3, flagofpick.eatnow);
        Assert.Equal(1, flagofpick.sum01);
        Assert.False(pickup.GetComponent<MeshRenderer>().enabled);
    }
}
