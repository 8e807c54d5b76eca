/*
 * Drives the AR level through Game's command lines and checks the results. It covers the Augment!
 * button and target building as the reported frame quality changes, and how each orientation
 * places Scene on the newest target and sets gravity. It also covers how ObjInteraction picks and
 * drags table items and switches their gravity. The orientation test restarts the host between its
 * two cases, so that each case builds from the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ARTests : Game
{
    [Fact]
    public void AugmentShowsAtGoodQualityAndBuildsTargetsWithinTheLimit()
    {
        Run("wait 0.2", "press GameModeChosen", "quality LOW", "wait 1.5");
        Assert.Contains("[Reset]", Run("show"));
        // At LOW quality Reset is drawn but Augment! is not, and no build has happened yet.
        Assert.DoesNotContain("[Augment!]", Run("show"));
        Assert.False(Get<SimpleUDTHandler>("UserDefinedTargetBuilder").Unlocker);
        Assert.Equal("", Get<Text>("SandwichStatus").text);
        AssertNoErrors();

        Run("quality MEDIUM");
        Assert.Contains("[Augment!]", Run("show"));
        Run("gui Augment!", "wait 0.1");
        Assert.True(Get<SimpleUDTHandler>("UserDefinedTargetBuilder").Unlocker);
        GameObject[] targets = GameObject.FindGameObjectsWithTag("ImageTarget");
        Assert.Equal(new[] { "ImageTarget", "ImageTarget(Clone)" }, System.Array.ConvertAll(targets, t => t.name));

        // Three more builds are expected to destroy the first clone, which tests false as a Unity
        // object. They should leave four tagged objects, ImageTarget and three clones, which is
        // the dataset's limit.
        Run("gui Augment!", "gui Augment!", "gui Augment!", "wait 0.1");
        Assert.False(targets[1]);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("ImageTarget").Length);

        Run("gui Reset");
        Assert.Equal("OPScreen", Application.loadedLevelName);
        Assert.Equal(1, Get<OmniData>("OmniData").SceneNumber);
    }

    [Fact]
    public void OrientationDecidesHowTheSceneLiesOnTheTarget()
    {
        Augment();
        Transform scene = GameObject.Find("Scene").transform;
        Assert.Same(GameObject.FindGameObjectsWithTag("ImageTarget")[1].transform, scene.parent);
        AssertNear(0, 180, 0, scene.localRotation.eulerAngles);
        AssertNear(0, 0, 0, scene.localPosition);
        AssertNear(0, -9.81f, 0, Physics.gravity);

        Host.Start();
        Augment("press Orientation2");
        scene = GameObject.Find("Scene").transform;
        AssertNear(270, 180, 0, scene.localRotation.eulerAngles);
        // Orientation2 is expected to turn Scene 270 degrees about x, shift it, and set gravity
        // along -z; Augment zeroed gravity first, so the level is what set it.
        AssertNear(0.018f, 0, -0.49f, scene.localPosition);
        AssertNear(0, 0, -9.81f, Physics.gravity);
        AssertNoErrors();
    }

    [Theory]
    [InlineData("", "Begin", "Chicken", 21, 30, 0.9f)]
    [InlineData("press SelectUP", "Begin2", "cactus", 11, 65, 1.3f)]
    public void TapPicksFromTheLevelsTableAndDragMovesIt(string menu, string begin, string item, int slot, float divisor, float height)
    {
        Augment(menu == "" ? new string[0] : new[] { menu });
        ObjInteraction interaction = Get<ObjInteraction>("Camera");
        Run("tap " + item);
        Assert.Equal("BlankObj", interaction.CurrentObj.name);

        // Moving PickupPoint sets where a picked item lands.
        GameObject.Find("PickupPoint").transform.localPosition = new Vector3(1, 0, -1);
        Run("tap " + begin, "tap " + item);
        Assert.Same(interaction.ItemList[slot], interaction.CurrentObj);
        AssertNear(1, height, -1, GameObject.Find(item).transform.localPosition);
        Run("drag " + item + " 30 -15", "wait 0.5");
        // The drag is expected to move x by -2×30/divisor and z by -2×(-15)/divisor; for Standard,
        // divisor 30 gives (-1, 0.9, 0).
        AssertNear(1 - 60 / divisor, height, -1 + 30 / divisor, GameObject.Find(item).transform.localPosition);
        Assert.False(GameObject.Find(item).GetComponent<Rigidbody>().useGravity);
        AssertNoErrors();
    }

    [Fact]
    public void GravityButtonsSwitchTheFirst21Slots()
    {
        Augment();
        ObjInteraction interaction = Get<ObjInteraction>("Camera");
        Run("press GravityOff");
        for (int slot = 0; slot <= 20; slot++)
            Assert.False(interaction.ItemList[slot].GetComponent<Rigidbody>().useGravity);
        Assert.True(interaction.ItemList[22].GetComponent<Rigidbody>().useGravity);
        Run("press GravityOn");
        for (int slot = 0; slot <= 20; slot++)
            Assert.True(interaction.ItemList[slot].GetComponent<Rigidbody>().useGravity);
    }
}
