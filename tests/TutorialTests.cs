/*
 * Drives the tutorial screen with scripted waits and button presses, then checks the page counter,
 * the page's text and picture, the return to the main menu, and that the video screen shows the
 * media player's texture.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : Game
{
    [Fact]
    public void PagesStayWithin1To12AndShowTheirTextAndPicture()
    {
        // Pressing ScriptDown on page 1 must leave the counter at 1.
        Run("wait 0.2", "press Tutorial", "press ScriptDown", "wait 0.02");
        TutorialScript tutorial = Get<TutorialScript>("Tutorial");
        Assert.Equal(1, tutorial.ScriptNum);
        Assert.StartsWith("Greetings user!", Get<Text>("Explanation").text);

        Run("press ScriptUp", "wait 0.02");
        Assert.StartsWith("Here are a few steps", Get<Text>("Explanation").text);
        Assert.Equal("InfoPhoto1", Get<Image>("Image").sprite.name);

        // Twelve presses from page 2 would reach 14 without a limit, so the expected 12 checks the
        // upper bound.
        for (int i = 0; i < 12; i++) Run("press ScriptUp");
        Run("wait 0.02");
        Assert.Equal(12, tutorial.ScriptNum);
        Assert.StartsWith("Technically you can augment onto grass", Get<Text>("Explanation").text);
        Assert.Equal("InfoPhoto8", Get<Image>("Image").sprite.name);

        Run("press MainMenu");
        Assert.Equal("OPScreen", Application.loadedLevelName);
    }

    [Fact]
    public void VideoScreenShowsThePlayersTextureOncePlaying()
    {
        Run("wait 0.2", "press Tutorial", "wait 0.02");
        Assert.Equal("Tutorial.mp4", Get<MeshRenderer>("VideoScreen").material.mainTexture.name);
        // Same compares object identity, not names.
        Assert.Same(Get<MediaPlayerCtrl>("VideoScreen").GetVideoTexture(), Get<MeshRenderer>("VideoScreen").material.mainTexture);
    }
}
