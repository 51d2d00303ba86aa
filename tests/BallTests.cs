/*
 * Drives the game's ball, pickup, music and wall scripts on bare GameObjects, with no scene. Each
 * test builds an object, sends Start and then the messages Unity would raise (FixedUpdate, Update,
 * OnTriggerEnter). It then checks the shared flagofpick statics, Application.loadedLevelName or
 * quitRequested, and the state of the objects. Marker and Touch stand for a trigger contact with a
 * tagged object. Flag and SetFlags reach flag1 to flag12 by building the field name from a number.
 * Statics outlive each test, so a test resets the ones it reads before it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BallTests
{
    // An object the ball can touch, as a scene would hold it: a tag, a MeshRenderer and a Collider.
    internal static Collider Marker(string tag)
    {
        // The tag doubles as the name. The MeshRenderer is there so a test can see a pickup's
        // renderer switched off, as the Player1 test checks.
        var marker = new GameObject(tag) { tag = tag };
        marker.AddComponent<MeshRenderer>();
        return marker.AddComponent<Collider>();
    }

    static GameObject Ball<T>() where T : MonoBehaviour, new()
    {
        // These Application fields are static and keep the last test's values, so they are cleared
        // before the ball exists. Each test then sees only the loads and quit its own ball asks
        // for.
        Application.loadedLevelName = null;
        Application.quitRequested = false;
        var ball = new GameObject("ball");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<T>();
        // Start runs here, before the caller assigns the script's public fields such as text,
        // floor or sun.
        ball.SendMessage("Start");
        return ball;
    }

    static void Touch(GameObject ball, Collider other) => ball.SendMessage("OnTriggerEnter", other);

    /// <summary>
    /// Builds the field name, such as "flag7", and reads the static value. A number outside 1 to 12
    /// finds no field and throws.
    /// </summary>
    static int Flag(int n) => (int)typeof(flagofpick).GetField("flag" + n).GetValue(null);

    static void SetFlags(System.Func<int, int> value)
    {
        // Writes each of flag1 to flag12 with value(n). For example, n => n % 2 == 0 ? 1 : 0 marks
        // only the even pickups as collected.
        for (int n = 1; n <= 12; n++) typeof(flagofpick).GetField("flag" + n).SetValue(null, value(n));
    }

    [Fact]
    public void MenuBallRollsRisesCollectsPickupsAndLoadsScenes()
    {
        // The asserted velocities and height after one FixedUpdate are checked against this step
        // of 0.02, so it is pinned here.
        Time.deltaTime = 0.02f;
        SetFlags(n => 0);
        var ball = Ball<return_1>();
        var menu = ball.GetComponent<return_1>();
        menu.text = new GameObject("text").AddComponent<Text>();
        menu.floor = new GameObject("floor");

        // One FixedUpdate with full right, full back and Space held. The input is cleared straight
        // after, so no later message sees it.
        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = -1;
        Input.heldKeys.Add(KeyCode.Space);
        ball.SendMessage("FixedUpdate");
        Input.axes.Clear();
        Input.heldKeys.Clear();
        Assert.Equal(0.1f, ball.GetComponent<Rigidbody>().velocity.x, 4);
        Assert.Equal(-0.1f, ball.GetComponent<Rigidbody>().velocity.z, 4);
        Assert.Equal(0.072f, ball.transform.position.y, 4);

        // A first gamestart touch, with no pickup flags set in this test, only hides the floor and
        // loads no scene.
        Touch(ball, Marker("gamestart"));
        Assert.False(menu.floor.activeSelf);
        Assert.Null(Application.loadedLevelName);

        for (int n = 1; n <= 12; n++)
        {
            // The hidden pickup's collider is there until its delayed Destroy: a second touch counts nothing.
            var pickup = Marker($"pickup{n:000}");
            Touch(ball, pickup);
            Touch(ball, pickup);
            Assert.Equal(1, Flag(n));
        }
        // The same gamestart touch now loads "02", once all twelve flags are 1.
        Touch(ball, Marker("gamestart"));
        Assert.Equal("02", Application.loadedLevelName);

        // pickup000 reports the count as "13" and loads "_00". UIabout and UIOUT then ask for
        // "Myself" and for quit.
        Touch(ball, Marker("pickup000"));
        Assert.Equal("13", menu.text.text);
        Assert.Equal("_00", Application.loadedLevelName);
        Touch(ball, Marker("UIabout"));
        Assert.Equal("Myself", Application.loadedLevelName);
        Touch(ball, Marker("UIOUT"));
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void PlayerControllerGamestartAfterAPickupLoads04()
    {
        // No flags are reset here, so this test does not depend on which flags earlier tests left
        // set. It asserts only the text count and the load.
        var ball = Ball<PlayerController>();
        var menu = ball.GetComponent<PlayerController>();
        menu.text = new GameObject("text").AddComponent<Text>();
        menu.floor = new GameObject("floor");

        var pickup = Marker("pickup003");
        Touch(ball, pickup);
        Touch(ball, pickup);
        // Two touches of one pickup show "1", so the repeat touch is not counted.
        Assert.Equal("1", menu.text.text);
        Touch(ball, Marker("gamestart"));

        // Unlike return_1, PlayerController's gamestart loads "04" and leaves the floor active.
        Assert.Equal("04", Application.loadedLevelName);
        Assert.True(menu.floor.activeSelf);
    }

    [Fact]
    public void Player1PickupsSetTheirFlagAndCountThem()
    {
        SetFlags(n => 0);
        // eatnow and sum01 are reset so that after the n-th distinct pickup both must equal n,
        // however many times each was touched.
        flagofpick.eatnow = flagofpick.sum01 = 0;
        var ball = Ball<player1>();

        for (int n = 1; n <= 12; n++)
        {
            var pickup = Marker($"pickup{n:000}");
            Touch(ball, pickup);
            Touch(ball, pickup);
            Assert.Equal(1, Flag(n));
            Assert.Equal(n, flagofpick.eatnow);
            Assert.Equal(n, flagofpick.sum01);
            Assert.False(pickup.GetComponent<MeshRenderer>().enabled);
        }
    }

    [Fact]
    public void Player1MarkersPickMusicAndLightAndPickup000GoesBack()
    {
        var ball = Ball<player1>();
        var play = ball.GetComponent<player1>();
        play.sun = new GameObject("sun");
        play.dimain1 = new GameObject("dimain1");
        play.dimain2 = new GameObject("dimain2");

        // Expected sun tilts for markers 001 to 003, read back as Euler x. The Transform here
        // wraps angles into [0, 360), so a tilt of -7 would read as 353.
        float[] tilt = { 353, 5, 30 };
        for (int n = 1; n <= 3; n++)
        {
            // dimain1 is switched back on each round, so every touch's deactivation is seen
            // afresh.
            play.dimain1.SetActive(true);
            Touch(ball, Marker($"00{n}"));
            Assert.Equal(n, flagofpick.BGMflag);
            Assert.Equal(n, flagofpick.modeflag);
            Assert.Equal(tilt[n - 1], play.sun.transform.rotation.eulerAngles.x, 3);
            Assert.False(play.dimain1.activeSelf);
        }
        foreach (string tag in new[] { "Desks", "xiong", "Gold" })
        {
            play.dimain2.SetActive(true);
            Touch(ball, Marker(tag));
            Assert.False(play.dimain2.activeSelf);
        }

        // sum01 is set to a nonzero value so the test can see pickup000 zero it along with
        // BGMflag.
        flagofpick.sum01 = 4;
        Touch(ball, Marker("pickup000"));
        Assert.Equal(0, flagofpick.sum01);
        Assert.Equal(0, flagofpick.BGMflag);
        Assert.Equal("_00", Application.loadedLevelName);
    }

    [Fact]
    public void Player02BallLoadsScenesAndSetsPickupFlags()
    {
        SetFlags(n => 0);
        // player02.player1 is a different type from player1. Its pickup000 loads "00", not "_00".
        var ball = Ball<player02.player1>();

        Touch(ball, Marker("gamestart"));
        Assert.Equal("02", Application.loadedLevelName);
        Touch(ball, Marker("pickup000"));
        Assert.Equal("00", Application.loadedLevelName);
        for (int n = 1; n <= 12; n++)
        {
            Touch(ball, Marker($"pickup{n:000}"));
            Assert.Equal(1, Flag(n));
        }
    }

    [Fact]
    public void OnlyTheChosenTrackPlaysAndOnlyOnce()
    {
        // BGMflag 2 selects the second of the three track players.
        flagofpick.BGMflag = 2;
        var one = new GameObject("one");
        var two = new GameObject("two");
        var three = new GameObject("three");
        one.AddComponent<AudioSource>();
        two.AddComponent<AudioSource>();
        three.AddComponent<AudioSource>();
        one.AddComponent<BgmTrackOnePlayer>();
        two.AddComponent<BgmTrackTwoPlayer>();
        three.AddComponent<BgmTrackThreePlayer>();
        foreach (var track in new[] { one, two, three })
        {
            track.SendMessage("Start");
            track.SendMessage("Update");
        }
        Assert.False(one.GetComponent<AudioSource>().isPlaying);
        Assert.True(two.GetComponent<AudioSource>().isPlaying);
        Assert.False(three.GetComponent<AudioSource>().isPlaying);

        // This stands for the clip ending. A later Update must not start the track again.
        two.GetComponent<AudioSource>().isPlaying = false;
        two.SendMessage("Update");
        Assert.False(two.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void CollectedPickupsAreGoneAfterStartAndTheOthersStay()
    {
        foreach (int parity in new[] { 0, 1 })
        {
            // Parity 0 marks the even pickups as collected and parity 1 the odd ones, so each
            // pick_NN script is tried both ways.
            SetFlags(n => n % 2 == parity ? 1 : 0);
            for (int n = 1; n <= 12; n++)
            {
                var pickup = new GameObject("pickup");
                // The scripts pick_01 to pick_12 are looked up by name in the assembly that holds
                // flagofpick. The format "00" pads n to two digits.
                var type = typeof(flagofpick).Assembly.GetType($"pick_{n:00}");
                // AddComponent<T> is generic, so a type known only at run time needs
                // MakeGenericMethod.
                typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(pickup, null);
                pickup.SendMessage("Start");
                // The overloaded == counts a destroyed object as null. Time.time does not move
                // here, so only a Destroy with no delay makes a collected pickup read as null.
                Assert.Equal(n % 2 == parity, pickup == null);
            }
        }
    }

    [Fact]
    public void Destroy01GoesOnceAPickupIsCounted()
    {
        flagofpick.sum01 = 0;
        var wall = new GameObject("wall");
        wall.AddComponent<Destroy01>();
        // With sum01 at 0 an Update leaves the wall. Once sum01 is 1, the next Update destroys it
        // at once.
        wall.SendMessage("Update");
        Assert.True(wall != null);

        flagofpick.sum01 = 1;
        wall.SendMessage("Update");
        Assert.True(wall == null);
    }
}
