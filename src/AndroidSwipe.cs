/*
 * Turns a held Fire1 drag into a position for the object being handled. Each frame it refreshes
 * the scene number and the held object, turns that object's gravity on while the button is down,
 * and hands control to BlankObj once it is released. When Command is 1, twice the vertical and
 * horizontal pointer deltas are added to high and high2. Once the unlock flag from
 * SimpleUDTHandler is set, those sums, divided by 30 in scene 2 or 65 in scene 4, become the
 * object's local z and x. PosReset seeds the sums so that a drag resumes from the pickup point.
 */
using UnityEngine;
using System.Collections;

public class AndroidSwipe : MonoBehaviour
{

    public GameObject Core;
    private GameObject myCamera;

    private RaycastHit myHit;
    private float previousPositionY;
    private float previousPositionX;

    private string TheRay;

    public int SceneNumber;

    public float PosY = 0.15f;
    public float ScaleX = 0.1f;
    public float ScaleY = 0.1f;
    public float ScaleZ = 0.1f;
    public float ScaleAll = 0.1f;
    public float high;
    public float high2;

    public float RotX;
    public float RotY;
    public float RotZ;

    public float LRange = 1.0f;

    public bool PosBool;
    public bool RotBool;
    public bool ScaleBool;
    public bool TestBool;
    public bool AugLock;
    public bool Aug2ndLock;

    public int Command;
    public int Axis = 1;

    // Use this for initialization
    void Start()
    {

        // Baseline for the first drag deltas; the press frame in Update overwrites both before any
        // held frame reads them.
        previousPositionY = Input.mousePosition.y;
        previousPositionX = Input.mousePosition.x;

        

    }

    void Awake()
    {

        // Origin of the ray in Update; it is looked up only once, so an object named Camera must
        // exist when this one wakes.
        myCamera = GameObject.Find("Camera");



    }



    // Update is called once per frame
    void Update()
    {
            
        SceneNumber = GameObject.Find("OmniData").GetComponent<OmniData>().SceneNumber;

        // Refreshed every frame; when Fire1 is not held, the block further down replaces it with
        // BlankObj.
        Core = GameObject.Find("Camera").GetComponent<ObjInteraction>().CurrentObj;

        Ray TestRay = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

        Physics.Raycast(myCamera.transform.position, TestRay.direction, out myHit, 25);

        Debug.DrawRay(myCamera.transform.position, TestRay.direction);

        // On release, gravity is switched off on the held object before the !TestBool block swaps
        // Core to BlankObj.
        if (Input.GetButtonUp("Fire1"))
        {

            TestBool = false;
            Core.GetComponent<Rigidbody>().useGravity = false;

        }

        // TestBool turns true before the gravity check below, so gravity is on from the press
        // frame itself.
        if(Input.GetButtonDown("Fire1"))
        {

            previousPositionY = Input.mousePosition.y;
            TestBool = true;


        }

        if(TestBool)
        {

            Core.GetComponent<Rigidbody>().useGravity = true;

        }

        if(!TestBool)
        {

            Core = GameObject.Find("BlankObj");
            Core.GetComponent<Rigidbody>().useGravity = false;

        }
        

        if (Input.GetButton("Fire1"))
        {

            float currentY = Input.mousePosition.y;

            // Previous minus current: moving the pointer up from y 300 to 320 gives -20, so high
            // drops by 40. On the press frame both values match and the delta is 0.
            float SwipeResultY = previousPositionY - currentY;
            previousPositionY = currentY;


            switch (Command)
            {


                case 1:

                    high += SwipeResultY * 2;

                break;


            }
        }
                
        if (Input.GetButtonDown("Fire1"))
        {

            previousPositionX = Input.mousePosition.x;

        }

        if (Input.GetButton("Fire1"))
        {

            float currentX = Input.mousePosition.x;

            // Same sign rule for x: dragging right lowers high2.
            float SwipeResultX = previousPositionX - currentX;
            previousPositionX = currentX;

            switch (Command)
            {


                case 1:

                    high2 += SwipeResultX * 2;

                    break;


            }


        }

        if (AugLock)
        {

            switch (Command)
            {


                case 1:

                    switch(SceneNumber) {

                        case 2:

                            // With high2 at 60 and high at -30 in scene 2, this places the object
                            // at (2, 0.9, -1); other scene numbers leave the position untouched.
                            Core.transform.localPosition = new Vector3((high2 / 30), 0.9f, (high / 30));

                            break;

                        case 4:

                            Core.transform.localPosition = new Vector3((high2 / 65), 1.3f, (high / 65));

                            break;

                            }



                    break;


            }
        }

        // Read after placement, so a newly set flag takes effect on the next frame.
        AugLock = GameObject.Find("UserDefinedTargetBuilder").GetComponent<SimpleUDTHandler>().Unlocker;



    }

    public IEnumerator WaitForIt()
    {

        yield return new WaitForSeconds(1);

        Aug2ndLock = true;

    }

    public void PosReset()
    {

        // Seeds the drag sums from the pickup point so the next write to localPosition starts from
        // there; scaled up by the divisor that Update applies in this scene.
        float Divisor = SceneNumber == 4 ? 65 : 30;

        high2 = GameObject.Find("PickupPoint").transform.localPosition.x * Divisor;

        PosY = 2;

        // In scene 4, a pickup z of 0.5 gives high 32.5, which Update turns back into 32.5 / 65 =
        // 0.5.
        high = GameObject.Find("PickupPoint").transform.localPosition.z * Divisor;



    }






}
