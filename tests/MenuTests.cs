/*
 * Checks the opening scenes and the mode menu through host commands. It covers loading a save into
 * OmniData, the camera and canvas swaps of the menu buttons, the range of the mode selector and
 * the levels it loads, the high score for each mode, and the spinning model. Saved bests are
 * written through OmniData's save methods and the host is then restarted, so the next start reads
 * them from the test's own save folder.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    /// <summary>Plays nothing: writes a Standard best through OmniData as a finished round would.</summary>
    static void SaveStandardBest(int score, string rank)
    {
        Run("wait 0.2", "press MainGame");
        NormModeManager round = Get<NormModeManager>("Scene");
        round.NormScore = score;
        round.Rank = rank;
        Get<OmniData>("OmniData").SaveNormMode();
        Host.Start();
    }

    [Fact]
    public void StartReadsTheSaveThenOpensTheMenuKeepingOmniData()
    {
        SaveStandardBest(117, "B");
        OmniData data = Get<OmniData>("OmniData");
        Assert.Equal(117, data.NormModeTopScore);
        Assert.Equal("B", data.NormModeRank);

        // Each 0.1 seconds is expected to advance one scene, DataLoad then OPScreen, with the same
        // OmniData kept and SceneNumber 1.
        Run("wait 0.1");
        Assert.Equal("DataLoad", Application.loadedLevelName);
        Run("wait 0.1");
        Assert.Equal("OPScreen", Application.loadedLevelName);
        Assert.Same(data, Get<OmniData>("OmniData"));
        Assert.Equal(1, data.SceneNumber);
        AssertNoErrors();
    }

    [Fact]
    public void MenuButtonsSwapCamerasAndCanvases()
    {
        Run("wait 0.2");
        string[] steps = { "SelectModePlay", "BackToMain1", "OptionsMode", "ToCredits", "FromCredits", "OptionsModeBack" };
        string[] shown = { "SecondCam; canvases: Canvas2", "FirstCam; canvases: Canvas1", "ThirdCam; canvases: Canvas3",
            "ThirdCam; canvases: Canvas4", "ThirdCam; canvases: Canvas3", "FirstCam; canvases: Canvas1" };
        for (int i = 0; i < steps.Length; i++)
        {
            Run("press " + steps[i]);
            // The added newline makes the expected line match whole, so a longer canvas list such
            // as Canvas1, Canvas2 would fail.
            Assert.Contains("cameras: " + shown[i] + "\n", Run("show") + "\n");
        }
    }

    [Fact]
    public void ModeChoiceStaysInRangeAndLoadsItsLevels()
    {
        // Three presses each way are expected to stop at 2 and at 1, so the choice stays within 1
        // to 2.
        Run("wait 0.2", "press SelectUP", "press SelectUP", "press SelectUP");
        Assert.Equal(2, Get<UICommands>("Scene").SelectMode);
        Assert.Equal("Food Fling Mode", Get<TextMesh>("ModeText1").text);
        Assert.Equal("* Get highscore within time", Get<TextMesh>("ModeText4").text);
        Assert.Equal("Screen2", Get<Renderer>("Image1").material.mainTexture.name);

        Run("press SelectDown", "press SelectDown", "press SelectDown");
        Assert.Equal(1, Get<UICommands>("Scene").SelectMode);
        Assert.Equal("Standard Mode", Get<TextMesh>("ModeText1").text);
        Assert.Equal("Screen1", Get<Renderer>("Image1").material.mainTexture.name);

        Run("press SelectUP", "press GameModeChosen");
        Assert.Equal("WhatIsPhysics", Application.loadedLevelName);
        Assert.Equal(4, Get<OmniData>("OmniData").SceneNumber);
        Run("gui Reset", "press MainGame");
        Assert.Equal("SandwichSim", Application.loadedLevelName);
        Run("gui Reset", "press Tutorial");
        Assert.Equal("Tutorial", Application.loadedLevelName);
    }

    [Fact]
    public void HighScoreShowsTheSavedBestOfTheChosenMode()
    {
        SaveStandardBest(120, "S");
        Run("wait 0.2", "press SelectUP", "press GameModeChosen");
        Get<PhysicsSceneManager>("Scene").PhysicsScore = 45;
        Get<OmniData>("OmniData").SavePhysicsMode();
        Host.Start();

        // The label is expected to show the Standard rank, S, and after SelectUP the Physics
        // score, 45.
        Run("wait 0.2", "wait 0.1");
        Assert.Equal("S", Get<TextMesh>("HighScore").text);
        Run("press SelectUP", "wait 0.1");
        Assert.Equal("45", Get<TextMesh>("HighScore").text);
    }

    [Fact]
    public void MenuGravityAndSpinningModel()
    {
        Run("wait 0.2");
        Transform model = GameObject.Find("SandwichModel").transform;
        float before = model.localRotation.eulerAngles.y;
        // Gravity set along -z is expected back at -y after 0.1 seconds, with the model turned 5
        // degrees.
        Physics.gravity = new Vector3(0, 0, -9.81f);
        Run("wait 0.1");
        Assert.Equal(before + 5, model.localRotation.eulerAngles.y, 3);
        AssertNear(0, -9.81f, 0, Physics.gravity);
    }
}
