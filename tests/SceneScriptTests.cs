/*
 * Exercises the smaller scene scripts: trigger reactions that answer only to a given tag, scene
 * loads, the start-up switch, spinning and emission colour. Touch delivers OnTriggerEnter with a
 * collider from BallTests.Marker.
 */
using UnityEngine;
using Xunit;

public class SceneScriptTests
{
    static void Touch(GameObject target, string tag) => target.SendMessage("OnTriggerEnter", BallTests.Marker(tag));

    [Fact]
    public void EffectSwitchesOnOnlyForABullet()
    {
        var target = new GameObject("target");
        var effect = target.AddComponent<saolei_effect>();
        effect.effectObject = new GameObject("effect");
        effect.effectObject.SetActive(false);

        // A player touch leaves the effect off; only a "zidan" touch switches it on.
        Touch(target, "player1");
        Assert.False(effect.effectObject.activeSelf);
        Touch(target, "zidan");
        Assert.True(effect.effectObject.activeSelf);
    }

    [Fact]
    public void GameManagerAndReturn2LoadTheirScenes()
    {
        var menu = new GameObject("menu");
        // GameManager loads the name it is given. return_2's gamestart loads "01".
        menu.AddComponent<GameManager>().OnStartGame("06");
        Assert.Equal("06", Application.loadedLevelName);

        var ball = new GameObject("ball");
        ball.AddComponent<return_2>();
        Touch(ball, "gamestart");
        Assert.Equal("01", Application.loadedLevelName);
    }

    [Fact]
    public void TouchScriptsAnswerOnlyThePlayer()
    {
        var switcher = new GameObject("switcher").AddComponent<WordSwitcher>();
        switcher.word1 = new GameObject("word1");
        switcher.word2 = new GameObject("word2");
        switcher.word2.SetActive(false);
        var sound = new GameObject("sound");
        sound.AddComponent<AudioSource>();
        var word = sound.AddComponent<kong_word1>();
        word.word1 = new GameObject("word1");
        word.word1.SetActive(false);
        sound.SendMessage("Start");
        var hard = new GameObject("hard");
        hard.AddComponent<MeshRenderer>();
        hard.AddComponent<difficult>();
        var gone = new GameObject("gone");
        gone.AddComponent<PlayerTouchDestroyer>();
        var all = new[] { switcher.gameObject, sound, hard, gone };

        // Every target is first touched by an "npc" object, and nothing may change. Only the later
        // "player1" touch flips them all.
        foreach (var target in all) Touch(target, "npc");
        Assert.True(switcher.word1.activeSelf && !switcher.word2.activeSelf);
        Assert.False(sound.GetComponent<AudioSource>().isPlaying || word.word1.activeSelf);
        Assert.True(hard.GetComponent<MeshRenderer>().enabled);
        Assert.True(gone != null);

        foreach (var target in all) Touch(target, "player1");
        Assert.True(!switcher.word1.activeSelf && switcher.word2.activeSelf);
        Assert.True(sound.GetComponent<AudioSource>().isPlaying && word.word1.activeSelf);
        Assert.False(hard.GetComponent<MeshRenderer>().enabled);
        // The "gone" object reads as null at once, while "hard" survives until time passes its
        // delayed Destroy.
        Assert.True(gone == null);
        Assert.True(hard != null);
        // This moves the shared static clock by 3 seconds, which is enough to pass hard's delay.
        Time.time += 3;
        Assert.True(hard == null);
    }

    [Fact]
    public void Start1SwitchesKaishiOn()
    {
        var start = new GameObject("start").AddComponent<Start1>();
        start.kaishi = new GameObject("kaishi");
        start.kaishi.SetActive(false);
        start.gameObject.SendMessage("Start");
        Assert.True(start.kaishi.activeSelf);
    }

    [Fact]
    public void RselfTurnsAndUpdataGIChangesHueEachFrame()
    {
        var spinner = new GameObject("spinner");
        spinner.AddComponent<Rself>();
        spinner.SendMessage("Update");
        spinner.SendMessage("Update");
        // Two Updates leave the y angle at 2.
        Assert.Equal(2f, spinner.transform.localEulerAngles.y, 4);

        var glow = new GameObject("glow");
        glow.AddComponent<MeshRenderer>();
        glow.AddComponent<UpdataGI>();
        glow.SendMessage("Update");
        var first = glow.GetComponent<Renderer>().material.GetColor("_EmissionColor");
        glow.SendMessage("Update");
        var second = glow.GetComponent<Renderer>().material.GetColor("_EmissionColor");
        // The emission colour must differ between two frames. A red of 2 is above 1, and SetColor
        // here stores the colour unclamped.
        Assert.NotEqual(first, second);
        Assert.Equal(2f, second.r, 4);
    }
}
