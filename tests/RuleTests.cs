/*
 * Tests the scoring and timing rules by setting the round's fields directly and calling its
 * methods or waiting a frame. It also tests two placement rules: the Verifier needs all four items
 * inside at once, and an item off the table comes back at the cost of a point.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Game
{
    /// <summary>
    /// Rows give minutes, seconds and expected score: 120 down to 115 within the first minute, 110
    /// and 108 in the second, 95 in the third, and 90 at three minutes.
    /// </summary>
    [Theory]
    [InlineData(0, 5, 120)]
    [InlineData(0, 20, 118)]
    [InlineData(0, 30, 116)]
    [InlineData(0, 50, 115)]
    [InlineData(1, 20, 110)]
    [InlineData(1, 40, 108)]
    [InlineData(2, 40, 95)]
    [InlineData(3, 0, 90)]
    public void TimeBonusBands(float mins, float secs, int score)
    {
        Run("wait 0.2", "press MainGame");
        NormModeManager round = Get<NormModeManager>("Scene");
        round.Mins = mins;
        round.Secs = secs;
        round.NormModeRankingPoints();
        Assert.Equal(score, round.NormScore);
    }

    /// <summary>
    /// The scores sit at band edges, so neighbouring rows fix each rank's bounds, such as 118 for A
    /// against 117 for B.
    /// </summary>
    [Theory]
    [InlineData(120, "S")]
    [InlineData(118, "A")]
    [InlineData(117, "B")]
    [InlineData(111, "C")]
    [InlineData(110, "D")]
    [InlineData(99, "E")]
    [InlineData(98, "F")]
    public void RankBands(int score, string rank)
    {
        Run("wait 0.2", "press MainGame");
        NormModeManager round = Get<NormModeManager>("Scene");
        round.NormScore = score;
        round.RankGiven();
        Assert.Equal(rank, round.Rank);
    }

    [Fact]
    public void GameTimerRollsTheMinuteOverAndEndsTheCountdownAtZero()
    {
        Augment("press SelectUP");
        GameTimer timer = Get<GameTimer>("Timer");
        timer.Minutes = 0;
        timer.Seconds = 59.99f;
        timer.TimerLock = true;
        Run("wait 0.04");
        Assert.Equal(1, timer.Minutes);
        Assert.Equal(0.03f, timer.Seconds, 3);

        timer.TimerLock = false;
        timer.Minutes = 1;
        timer.Seconds = 0.01f;
        timer.TimerLock2 = true;
        // Counting down from 1:00.01 by 0.02 is expected to borrow a minute, giving 0:60, without
        // ending the game. The same step from 0:00.01 ends the game, clears TimerLock2 and logs
        // GAMEOVA.
        Run("wait 0.02");
        Assert.Equal(0, timer.Minutes);
        Assert.Equal(60, timer.Seconds, 3);
        Assert.False(Get<PhysicsSceneManager>("Scene").EndGame);

        timer.Seconds = 0.01f;
        Run("wait 0.02");
        Assert.True(Get<PhysicsSceneManager>("Scene").EndGame);
        Assert.False(timer.TimerLock2);
        Assert.Contains("GAMEOVA", Engine.Log);
    }

    [Fact]
    public void VerifierNeedsAllFourInsideAtOnce()
    {
        Augment();
        Run("tap Begin");
        SandwichList list = Get<SandwichList>("Scene");
        Run("drag " + list.Item1 + " 90 0", "drag " + list.Item2 + " 90 0", "drag " + GameObject.FindGameObjectsWithTag(list.Item3)[0].name + " 90 0");
        // Moving the first bread out before the last filling arrives keeps the round going; moving
        // it back to (-6, 0.9, 0) ends the round.
        GameObject.Find(list.Item1).transform.localPosition = new Vector3(0, 1, -3);
        Run("drag " + GameObject.FindGameObjectsWithTag(list.Item4)[0].name + " 90 0", "wait 0.1");
        Assert.False(Get<Verfier>("Verifier").EndGame);

        GameObject.Find(list.Item1).transform.localPosition = new Vector3(-6, 0.9f, 0);
        Run("wait 0.1");
        Assert.True(Get<Verfier>("Verifier").EndGame);
    }

    [Fact]
    public void AnItemOffTheTableComesBackAndCostsAPoint()
    {
        Augment();
        Run("tap Begin", "drag newspaper -180 0");
        Vector3 back = GameObject.Find("newspaper").transform.localPosition;
        Assert.InRange(back.x, -4.32f, 4.22f);
        Assert.InRange(back.z, -4f, 1.01f);
        Assert.Equal(99, Get<NormModeManager>("Scene").NormScore);
    }
}
