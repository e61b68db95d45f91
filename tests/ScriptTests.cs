using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in's state (Time.time, Application, the scene) is static and shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so Engine.Reset runs before every one and clears
    /// the scene and Time.time left by the last test.
    /// </summary>
    public ScriptTests()
    {
        Engine.Reset();
    }

    /// <summary>
    /// Each frame adds seconds to Time.time; from a reset, RunFrames(4, 0.25f) leaves it at 1.
    /// </summary>
    static void RunFrames(int count, float seconds)
    {
        for (int i = 0; i < count; i++)
            Engine.RunFrame(seconds);
    }

    /// <summary>
    /// Played reads an Animation from this object without adding one, so the tests depend on one
    /// being present after this AddComponent.
    /// </summary>
    static PlayAnimation Player(PlayAnimation.PlayType playType, string clip)
    {
        PlayAnimation player = new GameObject("Player").AddComponent<PlayAnimation>();
        player.playType = playType;
        // A null clip leaves animationClip unset, for the case where the Animation's own default
        // clip should play.
        if (clip != null)
            player.animationClip = new AnimationClip { name = clip };
        return player;
    }

    static List<(AnimationClip clip, float time)> Played(PlayAnimation player)
    {
        return player.GetComponent<Animation>().played;
    }

    [Fact]
    public void FpsCounterWritesFrameCountToItsOwnLabelEachSecond()
    {
        GameObject gameObject = new GameObject("FPS");
        UILabel label = gameObject.AddComponent<UILabel>();
        gameObject.AddComponent<FPSScript>();
        // AddComponent already ran Awake in play mode, so the frame rate is expected to be set
        // before any frame runs.
        Assert.Equal(300, Application.targetFrameRate);

        // Frames at 0.25, 0.5, 0.75 and 1.0 write nothing; the fifth, at 1.25, is expected to
        // write the count of 5 frames.
        RunFrames(4, 0.25f);
        Assert.Null(label.text);
        Engine.RunFrame(0.25f);
        Assert.Equal("5", label.text);
        // Counts again from 0 after each refresh.
        RunFrames(5, 0.25f);
        Assert.Equal("5", label.text);
    }

    [Fact]
    public void FpsCounterTurnsOffWithoutLabel()
    {
        FPSScript fps = new GameObject("FPS").AddComponent<FPSScript>();
        // With no UILabel on the object, the script is expected to disable itself, after which
        // RunFrame skips it.
        RunFrames(10, 0.25f);
        Assert.False(fps.enabled);
    }

    [Theory]
    [InlineData(SystemLanguage.Chinese, "开始游戏")]
    [InlineData(SystemLanguage.English, "Start Game")]
    [InlineData(SystemLanguage.ChineseSimplified, "开始游戏")]
    [InlineData(SystemLanguage.ChineseTraditional, "开始游戏")]
    public void GetTextFollowsDeviceLanguage(SystemLanguage language, string text)
    {
        Application.systemLanguage = language;
        // All three Chinese variants are expected to give the same Chinese text.
        Assert.Equal(text, GameLanguage.GetText(Languages.startGame));
    }

    [Fact]
    public void EveryEntryHasItsOwnChineseAndEnglishText()
    {
        foreach (Languages entry in Enum.GetValues<Languages>())
        {
            Application.systemLanguage = SystemLanguage.Chinese;
            string chinese = GameLanguage.GetText(entry);
            Application.systemLanguage = SystemLanguage.English;
            string english = GameLanguage.GetText(entry);
            Assert.NotEqual(entry.ToString(), chinese);
            Assert.NotEqual(chinese, english);
            // Only these English texts are the entry's own name.
            if (english == entry.ToString())
                Assert.Contains(english, new[] { "Level", "Best", "Price", "Amount", "Score" });
        }
    }

    [Fact]
    public void OnClickPlaysSetClipOnEachClickElseAnimationsOwnClip()
    {
        GameObject button = new GameObject("Button");
        UIEventListener listener = button.AddComponent<UIEventListener>();
        PlayAnimation withClip = Player(PlayAnimation.PlayType.OnClick, "Open");
        PlayAnimation withoutClip = Player(PlayAnimation.PlayType.OnClick, null);
        foreach (PlayAnimation player in new[] { withClip, withoutClip })
        {
            AnimationClip idle = new AnimationClip { name = "Idle" };
            player.GetComponent<Animation>().clip = idle;
            player.GetComponent<Animation>().AddClip(idle, idle.name);
            player.button = listener;
        }
        // This frame runs Start on both players before any click is sent.
        Engine.RunFrame(0.1f);

        button.SendMessage("OnClick");
        Engine.RunFrame(0.1f);
        button.SendMessage("OnClick");
        // Clicks at 0.1 and 0.2 give two plays each; the player without a set clip plays the
        // Animation's default, Idle.
        Assert.Equal(2, Played(withClip).Count);
        Assert.Equal("Open", Played(withClip)[1].clip.name);
        Assert.Equal("Idle", Played(withoutClip)[1].clip.name);
    }

    [Theory]
    [InlineData(false, 1)]
    [InlineData(true, 2)]
    public void TimePlayPlaysAfterItsTimeAgainOnlyWithLoop(bool loop, int plays)
    {
        PlayAnimation player = Player(PlayAnimation.PlayType.TimePlay, "Wave");
        player.time = 1;
        player.loop = loop;

        // Frames reach 0.5, 1.0 and 1.5; the first play is expected at 1.5, not at 1.0, and only
        // with loop a second one by 3.0.
        RunFrames(6, 0.5f);
        Assert.Equal(plays, Played(player).Count);
        Assert.Equal(1.5f, Played(player)[0].time);
    }

    [Fact]
    public void RandomPlayPlaysAfterItsTimeThenWaitsWholeSecondsBelowTwenty()
    {
        PlayAnimation player = Player(PlayAnimation.PlayType.RandomPlay, "Flap");
        player.time = 0.5f;
        player.loop = true;
        RunFrames(3, 0.25f);
        // After the first play, time is expected to hold the random wait, a whole number of
        // seconds from 0 to 19.
        float wait = player.time;
        Assert.Equal(0.75f, Assert.Single(Played(player)).time);
        Assert.InRange(wait, 0, 19);
        Assert.Equal(Math.Floor(wait), wait);

        while (Played(player).Count == 1)
            Engine.RunFrame(0.25f);
        // Quarters and whole numbers are exact in binary, so this float equality can hold; the
        // second play comes one frame after the wait has passed.
        Assert.Equal(0.75f + wait + 0.25f, Played(player)[1].time);
    }

    static SZUIRenderQueue QueueObject(Material material, bool runOnlyOnce)
    {
        GameObject gameObject = new GameObject("Panel");
        gameObject.AddComponent<Renderer>().sharedMaterial = material;
        SZUIRenderQueue queue = gameObject.AddComponent<SZUIRenderQueue>();
        // Changed later to 3200 to see whether the script copies it again.
        queue.renderQueue = 3100;
        queue.runOnlyOnce = runOnlyOnce;
        return queue;
    }

    // Play mode with runOnlyOnce sets the queue once; the editor and play mode without it, every frame.
    [Theory]
    [InlineData(true, false, 3200)]
    [InlineData(true, true, 3100)]
    [InlineData(false, true, 3200)]
    public void RenderQueueSetsMaterialQueue(bool isPlaying, bool runOnlyOnce, int renderQueue)
    {
        Application.isPlaying = isPlaying;
        Material material = new Material();
        SZUIRenderQueue queue = QueueObject(material, runOnlyOnce);
        Engine.RunFrame(0.1f);
        Assert.Equal(3100, material.renderQueue);
        queue.renderQueue = 3200;
        Engine.RunFrame(0.1f);
        Assert.Equal(renderQueue, material.renderQueue);
    }

    [Fact]
    public void RenderQueueDoesNothingWithoutRendererOrMaterial()
    {
        // Neither object has a material; an exception from Update would pass straight through
        // RunFrame and fail the test.
        SZUIRenderQueue alone = new GameObject("Empty").AddComponent<SZUIRenderQueue>();
        QueueObject(null, false);
        Engine.RunFrame(0.1f);
        Assert.True(alone.enabled);
    }
}
