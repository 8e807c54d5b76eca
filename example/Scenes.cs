using UnityEngine;
using UnityEngine.UI;
using Vuforia;

/// <summary>
/// The levels' contents, as the editor's scenes would hold them: the objects that the scripts look
/// up by name, with the example's own positions, sizes and values.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Host.Start opens index 0, so DataLoad is always the first level.
    /// </summary>
    public static readonly string[] BuildOrder = { "DataLoad", "OPScreen", "SandwichSim", "Tutorial", "WhatIsPhysics" };

    // ObjInteraction's tables, slot by slot; NAME:TAG where the recipes name the item by its tag.
    const string StandardItems = "bread1 bread2 Chicken:Chicken Bbread1 Bbread2 pickle1:Pickle pickle2:Pickle tomato1:Tomato tomato2:Tomato "
        + "cucumber1:Cucumber cucumber2:Cucumber cheese1:Cheese cheese2:Cheese butter_box:Butter jam_jar1:Jam BACON:Bacon "
        + "sliced_ham1:Ham sliced_ham2:Ham newspaper big_knife butter_knife Chicken Pizza Pizza2 pickle2 Lettuce:Lettuce "
        + "Banana:Banana Sausage:Sausage Apple:Apple";
    const string FlingItems = "RightChickenLeg bread2 Microwave Toaster Bbread2 tomato1 pickle2 cucumber1 cheese1 butter_box jam_jar1 "
        + "cactus sliced_ham1 newspaper big_knife butter_knife Biscuits BACON pizza bottle Lettuce Sausage";

    public static void Build(string level)
    {
        switch (level)
        {
            case "DataLoad":
                Obj("OmniData", 0, 0, 0).AddComponent<OmniData>();
                Obj("Loader", 0, 0, 0).AddComponent<DataLoadScene>();
                break;
            case "OPScreen":
                Menu();
                break;
            case "Tutorial":
                Tutorial();
                break;
            case "SandwichSim":
            case "WhatIsPhysics":
                // Both AR levels share one layout; the flag picks the standard item table or the
                // fling table.
                AR(level == "SandwichSim");
                break;
        }
    }

    static GameObject Obj(string name, float x, float y, float z, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // The parent is set before the position, so the given coordinates are local; the parent
        // setter keeps the world position, so the reverse order would make them world coordinates.
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static Collider Box(GameObject go, float x, float y, float z)
    {
        Collider box = go.AddComponent<Collider>();
        box.size = new Vector3(x, y, z);
        return box;
    }

    static void Menu()
    {
        GameObject scene = Obj("Scene", 0, 0, 0);
        UICommands ui = scene.AddComponent<UICommands>();
        ui.Screen1 = new Texture2D(1, 1) { name = "Screen1" };
        ui.Screen2 = new Texture2D(1, 1) { name = "Screen2" };
        scene.AddComponent<MainMenu>();
        scene.AddComponent<SceneAdjust>();
        Obj("HighScore", 0, 1, 0).AddComponent<TextMesh>();
        for (int i = 1; i <= 4; i++)
            Obj("ModeText" + i, 0, -i, 0).AddComponent<TextMesh>();
        Obj("Image1", 3, 0, 0).AddComponent<MeshRenderer>();
        string[] cameras = { "FirstCam", "SecondCam", "ThirdCam" };
        for (int i = 0; i < 3; i++)
            Obj(cameras[i], 0, 0, -10).AddComponent<Camera>().enabled = i == 0;
        for (int i = 1; i <= 4; i++)
            Obj("Canvas" + i, 0, 0, 0).AddComponent<Canvas>().enabled = i == 1;
        Obj("SandwichModel", 0, 0, 5).AddComponent<Rotate>().RotY = 1;
        Obj("Gravity", 0, 0, 0).AddComponent<Gravity>().Y = -9.81f;
    }

    static void Tutorial()
    {
        TutorialScript script = Obj("Tutorial", 0, 0, 0).AddComponent<TutorialScript>();
        for (int i = 0; i < 9; i++)
            script.InfoPhotos[i] = new Sprite { name = "InfoPhoto" + i };
        Obj("Explanation", 0, 1, 0).AddComponent<Text>();
        Obj("Image", 0, -1, 0).AddComponent<Image>();
        GameObject screen = Obj("VideoScreen", 3, 0, 0);
        screen.AddComponent<MeshRenderer>();
        MediaPlayerCtrl player = screen.AddComponent<MediaPlayerCtrl>();
        player.m_strFileName = "Tutorial.mp4";
        screen.AddComponent<VideoCopyTexture>().m_srcVideo = player;
    }

    /// <summary>
    /// The camera looks along +z from above the table; the Scene waits out of view (behind the
    /// camera) until AugmentScene puts it on the built target at the origin. The items stand in rows
    /// on either side of the pickup point at the table's centre.
    /// </summary>
    static void AR(bool standard)
    {
        // The child Camera sits at local zero, so the AR view comes from (0, 8, -16).
        GameObject arCamera = Obj("ARCamera", 0, 8, -16);
        Obj("BackgroundPlane", 0, 0, 20, arCamera).AddComponent<BackgroundPlaneBehaviour>();
        GameObject camera = Obj("Camera", 0, 0, 0, arCamera);
        camera.AddComponent<Camera>();
        ObjInteraction interaction = camera.AddComponent<ObjInteraction>();
        // Both input scripts start disabled.
        interaction.enabled = false;
        interaction.LevelNum = standard ? 1 : 3;
        AndroidSwipe swipe = camera.AddComponent<AndroidSwipe>();
        swipe.enabled = false;
        swipe.Command = 1;
        camera.AddComponent<CheckIfReady>();

        GameObject builder = Obj("UserDefinedTargetBuilder", 0, 0, 0);
        builder.AddComponent<UserDefinedTargetBuildingBehaviour>();
        GameObject template = Obj("ImageTarget", 0, 0, 0);
        template.tag = "ImageTarget";
        builder.AddComponent<SimpleUDTHandler>().ImageTargetTemplate = template.AddComponent<ImageTargetBehaviour>();

        // At z -100 the Scene is behind the camera at z -16, so Aim reports its children as not in
        // view until it is moved.
        GameObject scene = Obj("Scene", 0, 0, -100);
        scene.AddComponent<AugmentScene>().Scene = scene;
        Obj("PickupPoint", 0, 0, 0, scene);
        GameObject blank = Obj("BlankObj", 0, 0, 0, scene);
        blank.AddComponent<Rigidbody>();
        // BlankObj is the held object before anything is picked up.
        interaction.CurrentObj = blank;

        GameObject timer = Obj("Timer", 0, 0, 0);
        timer.AddComponent<GameTimer>().Minutes = standard ? 0 : 1;
        Obj("GUITimer", 0, 0, 0).AddComponent<Text>();
        Obj("BeginText", 0, 4, 0, scene).AddComponent<TextMesh>().text = "Tap Begin when ready";
        Box(Obj(standard ? "Begin" : "Begin2", 0, 3, -3, scene), 2, 0.6f, 0.2f);
        foreach (string button in standard ? new[] { "Replay2", "Exit2" } : new[] { "Replay", "Exit" })
            Box(Obj(button, 0, 0, -100), 1.5f, 0.6f, 0.2f);

        string[] table = (standard ? StandardItems : FlingItems).Split(' ');
        interaction.ItemList = new GameObject[table.Length];
        int k = 0;
        for (int slot = 0; slot < table.Length; slot++)
        {
            string[] item = table[slot].Split(':');
            // A name seen earlier, such as bread2 or Chicken, reuses the first object, so repeated
            // slots share one GameObject and k counts only new objects.
            GameObject go = GameObject.Find(item[0]);
            if (go == null)
            {
                // Positions k%8 = 0..3 give x = -4..-1 and 4..7 give x = 1..4, skipping the pickup
                // point at x = 0; each row of eight is 1.5 further along z, so k = 9 lands at (-3,
                // 1, -0.5).
                go = Obj(item[0], k % 8 < 4 ? k % 8 - 4 : k % 8 - 3, 1, -2 + 1.5f * (k / 8), scene);
                k++;
                // Only a NAME:TAG entry sets a tag; the rest stay "Untagged".
                if (item.Length > 1) go.tag = item[1];
                Box(go, 0.5f, 0.3f, 0.5f);
                go.AddComponent<Rigidbody>();
                if (standard) go.AddComponent<Respawn>();
                else go.AddComponent<Detonator>().ScoreValue = 5 * (1 + slot % 4);
            }
            interaction.ItemList[slot] = go;
        }

        if (standard)
        {
            scene.AddComponent<NormModeManager>();
            GameObject verifier = Obj("Verifier", -6, 0.9f, 0, scene);
            verifier.AddComponent<Verfier>();
            // As a trigger, the Verifier gets OnTriggerStay from the items it overlaps, not
            // OnCollisionEnter.
            Box(verifier, 2, 1, 2).isTrigger = true;
            scene.AddComponent<SandwichList>().Verifier = verifier;
            Obj("SandwichStatus", 0, 0, 0).AddComponent<Text>();
            Obj("Clock", 0, 0, 0).AddComponent<Timer>();
        }
        else
        {
            scene.AddComponent<PhysicsSceneManager>();
            Obj("GUIScore", 0, 0, 0).AddComponent<Text>();
            // The Microwave exists only because the fling table names it, and it is moved out of
            // its row position to x = 6.
            GameObject microwave = GameObject.Find("Microwave");
            microwave.AddComponent<Microwave>();
            microwave.transform.localPosition = new Vector3(6, 1, 0);
            microwave.GetComponent<Collider>().size = new Vector3(1.5f, 1, 1.5f);
            Obj("MicroThunder", 6, 2, 0, scene).AddComponent<ParticleSystem>();
        }
    }
}
