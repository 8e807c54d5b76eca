/*
 * Plays both AR modes through host commands. In Standard, the recipe's four items dragged into the
 * Verifier end the round, and the time sets the score and rank. In Food Fling, flung items score
 * until the 60-second countdown ends. The tests then check the result screen, when a best is
 * saved, Replay and Exit, the microwave thunder and the Clock label.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : Game
{
    /// <summary>Into SandwichSim, Begin, dawdle, then drag the recipe's breads (by name) and
    /// fillings (by tag) into the Verifier zone.</summary>
    static void PlayStandardRound(float dawdle)
    {
        Augment();
        Run("tap Begin", "wait " + dawdle);
        SandwichList list = Get<SandwichList>("Scene");
        foreach (string item in new[] { list.Item1, list.Item2, GameObject.FindGameObjectsWithTag(list.Item3)[0].name, GameObject.FindGameObjectsWithTag(list.Item4)[0].name })
            Run("drag " + item + " 90 0");
        Run("wait 0.3");
    }

    [Fact]
    public void StandardRoundEndsWhenTheRecipeIsInTheZoneAndRanksTheTime()
    {
        Augment();
        SandwichList list = Get<SandwichList>("Scene");
        Assert.NotEqual("", Get<Text>("SandwichStatus").text);
        Assert.Equal(list.Item1, Get<Verfier>("Verifier").ColName1);
        Run("tap Begin", "wait 0.5");
        Assert.Equal("", Get<TextMesh>("BeginText").text);
        // After 0.5 seconds the timer text is expected to start 0:0.5, minutes then seconds
        // unpadded.
        Assert.StartsWith("0:0.5", Get<Text>("GUITimer").text);
        Assert.True(Get<AndroidSwipe>("Camera").enabled);

        PlayStandardRound(0);
        NormModeManager round = Get<NormModeManager>("Scene");
        Assert.True(Get<Verfier>("Verifier").EndGame);
        // With no dawdling the round is expected to score the full 120, rank S and stop the timer.
        Assert.Equal(120, round.NormScore);
        Assert.Equal("S", round.Rank);
        Assert.False(Get<GameTimer>("Timer").TimerLock);
        Assert.Equal("Scene", GameObject.Find("Replay2").transform.parent.name);
        AssertNear(-2.99f, 2.79f, -1.40f, GameObject.Find("Exit2").transform.localPosition);
        AssertNoErrors();
    }

    [Fact]
    public void StandardBestIsSavedOnlyWhenBetterAndReplayRestartsTheMode()
    {
        PlayStandardRound(0);
        Run("tap Exit2", "wait 0.1");
        Assert.Equal("OPScreen", Application.loadedLevelName);
        Assert.Equal("S", Get<TextMesh>("HighScore").text);

        // A 30-second dawdle gives rank B. The saved best stays 120, so a worse round does not
        // overwrite it, and Replay starts afresh at 100.
        PlayStandardRound(30);
        Assert.Equal("B", Get<NormModeManager>("Scene").Rank);
        Run("tap Replay2");
        Assert.Equal("SandwichSim", Application.loadedLevelName);
        Assert.Equal(100, Get<NormModeManager>("Scene").NormScore);
        Assert.Equal(120, Get<OmniData>("OmniData").NormModeTopScore);

        Host.Start();
        Run("wait 0.2", "wait 0.1");
        Assert.Equal("S", Get<TextMesh>("HighScore").text);
    }

    [Fact]
    public void FoodFlingScoresFlungItemsUntilTimeOutThenSavesABetterScore()
    {
        Augment("press SelectUP");
        Run("tap Begin2", "wait 1");
        // One second into Food Fling the countdown reads 0:59.0, so it counts down from a minute.
        Assert.Equal("0:59.0", Get<Text>("GUITimer").text);
        Run("drag bread2 -400 0");
        int score = Get<Detonator>("bread2").ScoreValue;
        Assert.Equal(score.ToString(), Get<Text>("GUIScore").text);
        // A flung item is expected to add its Detonator ScoreValue and come back within the
        // table's x range.
        Assert.InRange(GameObject.Find("bread2").transform.localPosition.x, -4.32f, 4.22f);

        Run("wait 60");
        Assert.True(Get<PhysicsSceneManager>("Scene").EndGame);
        Assert.Equal("Scene", GameObject.Find("Exit").transform.parent.name);
        // After the round ends, a further fling is expected to leave the score unchanged.
        Run("drag cactus -400 0");
        Assert.Equal(score, Get<PhysicsSceneManager>("Scene").PhysicsScore);

        Run("tap Exit", "press SelectUP", "wait 0.1");
        Assert.Equal(score.ToString(), Get<TextMesh>("HighScore").text);

        Augment("press SelectUP");
        Run("tap Begin2", "wait 61", "tap Replay");
        Assert.Equal("WhatIsPhysics", Application.loadedLevelName);
        Assert.Equal(score, Get<OmniData>("OmniData").TopScore);
        AssertNoErrors();
    }

    [Fact]
    public void KnifeOnTheMicrowavePlaysTheThunder()
    {
        Augment("press SelectUP");
        Run("tap Begin2");
        Assert.False(Get<ParticleSystem>("MicroThunder").isPlaying);
        Run("drag big_knife -195 0");
        Assert.True(Get<ParticleSystem>("MicroThunder").isPlaying);
    }

    [Fact]
    public void ClockLabelCountsOnceTheLockIsOpen()
    {
        Run("wait 0.2", "press GameModeChosen", "wait 1");
        // Before Augment! the Clock label is drawn as 0:0.00; after it, at HIGH quality, the clock
        // counts about one second.
        Assert.Contains("0:0.00", Engine.Drawn);
        Run("quality HIGH", "gui Augment!", "wait 1");
        Timer clock = Get<Timer>("Clock");
        Assert.InRange(clock.Seconds, 0.99f, 1.05f);
        Assert.Contains("0:" + clock.Seconds.ToString("F2"), Engine.Drawn);

        // From 59.99 seconds, 0.04 more is expected to roll into the next minute, drawn as 1:0.03.
        clock.Seconds = 59.99f;
        Run("wait 0.04");
        Assert.Contains("1:0.03", Engine.Drawn);
    }
}
