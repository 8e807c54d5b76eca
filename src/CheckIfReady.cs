/*
 * Casts a ray from the camera through the pointer every frame and, once SimpleUDTHandler reports
 * the unlock, treats a Fire1 press on a collider with a known name as a button. Begin and Begin2
 * start a round: each destroys its button, clears the prompt text, enables AndroidSwipe and
 * ObjInteraction on the camera and sets one of the two timer flags. Replay, Exit, Replay2 and
 * Exit2 end a round: each asks the Scene's manager to check the high score, resets SceneNumber in
 * OmniData to 1 and loads a level by name.
 */
using UnityEngine;

public class CheckIfReady : MonoBehaviour
{
    public bool AugLock;

    private GameObject myCamera;

    private RaycastHit hitter;
    private float previousPositionY;
    public bool FirstLock = true;
    private string TheRay;

    // Use this for initialization
    void Start()
    {

        previousPositionY = Input.mousePosition.y;

        myCamera = GameObject.Find("Camera");


    }

    // Update is called once per frame
    void Update()
    {

        Ray Tester = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

        // No distance limit here, unlike the 25-unit cast in AndroidSwipe.
        Physics.Raycast(myCamera.transform.position, Tester.direction, out hitter);

        Debug.DrawRay(myCamera.transform.position, Tester.direction);

        AugLock = GameObject.Find("UserDefinedTargetBuilder").GetComponent<SimpleUDTHandler>().Unlocker;

        if (AugLock)
        {

            if (FirstLock)
            {

                FirstLock = false;

            }

            // A missed cast leaves hitter without a collider, so the null check has to come before
            // reading the name.
            if (hitter.collider != null && hitter.collider.name == "Begin")
            {

                if (Input.GetButtonDown("Fire1"))
                {

                    BeginProcess();

                }
            }

            if (hitter.collider != null && hitter.collider.name == "Begin2")
            {

                if (Input.GetButtonDown("Fire1"))
                {

                    BeginProcess2();

                }
            }

            if (hitter.collider != null && hitter.collider.name == "Replay")
            {

                if (Input.GetButtonDown("Fire1"))
                {

                    // The score is checked while the Scene object still exists, since loading a
                    // new level tears it down.
                    GameObject.Find("Scene").GetComponent<PhysicsSceneManager>().CheckForHighScore();

                    GameObject.Find("OmniData").GetComponent<OmniData>().SceneNumber = 1;

                    Application.LoadLevel("WhatIsPhysics");

                    

                }
            }

            if (hitter.collider != null && hitter.collider.name == "Exit")
            {

                if (Input.GetButtonDown("Fire1"))
                {

                    GameObject.Find("Scene").GetComponent<PhysicsSceneManager>().CheckForHighScore();

                    GameObject.Find("OmniData").GetComponent<OmniData>().SceneNumber = 1;

                    // Only this exit also sets Scene1 in OmniData; Exit2 leaves it alone.
                    GameObject.Find("OmniData").GetComponent<OmniData>().Scene1 = true;

                    Application.LoadLevel("OPScreen");

                    

                }
            }

            if (hitter.collider != null && hitter.collider.name == "Replay2")
            {

                if (Input.GetButtonDown("Fire1"))
                {

                    // Replay2 and Exit2 belong to the mode run by NormModeManager rather than
                    // PhysicsSceneManager.
                    GameObject.Find("Scene").GetComponent<NormModeManager>().CheckForHighScore();

                    GameObject.Find("OmniData").GetComponent<OmniData>().SceneNumber = 1;

                    Application.LoadLevel("SandwichSim");

                    

                }
            }

            if (hitter.collider != null && hitter.collider.name == "Exit2")
            {

                if (Input.GetButtonDown("Fire1"))
                {

                    GameObject.Find("Scene").GetComponent<NormModeManager>().CheckForHighScore();

                    GameObject.Find("OmniData").GetComponent<OmniData>().SceneNumber = 1;

                    Application.LoadLevel("OPScreen");

                    

                }
            }
        }
    }

    public void BeginProcess()
    {

        // Destroying the button keeps the ray from finding it again, so the start runs once.
        Destroy(GameObject.Find("Begin"));
        GameObject.Find("BeginText").GetComponent<TextMesh>().text = string.Empty;
        myCamera.GetComponent<AndroidSwipe>().enabled = true;
        myCamera.GetComponent<ObjInteraction>().enabled = true;
        GameObject.Find("Timer").GetComponent<GameTimer>().TimerLock = true;

    }

    public void BeginProcess2()
    {

        Destroy(GameObject.Find("Begin2"));
        GameObject.Find("BeginText").GetComponent<TextMesh>().text = string.Empty;
        myCamera.GetComponent<AndroidSwipe>().enabled = true;
        myCamera.GetComponent<ObjInteraction>().enabled = true;
        // Setting TimerLock2 instead of TimerLock is the only difference from BeginProcess apart
        // from the button name.
        GameObject.Find("Timer").GetComponent<GameTimer>().TimerLock2 = true;

    }
}
