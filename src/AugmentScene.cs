/*
 * Attaches Scene to an image target once the unlock flag is set. Every frame it rereads that flag,
 * the ImageTarget-tagged objects and the orientation from OmniData. While SecondLock is true, it
 * starts a coroutine that waits 1.1 seconds, parents Scene under the second target found, sets its
 * pose and the gravity direction, and then clears SecondLock, so until that happens each frame
 * starts another coroutine.
 */
using UnityEngine;
using System.Collections;

public class AugmentScene : MonoBehaviour {

    public bool AugLock;

    public GameObject[] ImageTarget;
    public GameObject Scene;

    public int AugOrientation = 1;

    public bool SecondLock = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

       AugLock = GameObject.Find("UserDefinedTargetBuilder").GetComponent<SimpleUDTHandler>().Unlocker;

       ImageTarget = GameObject.FindGameObjectsWithTag("ImageTarget");

       AugOrientation = GameObject.Find("OmniData").GetComponent<OmniData>().AugOrientantion;

       if(AugLock && SecondLock)
       {

           switch(AugOrientation)
           {
               case 1:

                   StartCoroutine(TimeDelayFlat());

                   break;

               case 2:

                   StartCoroutine(TimeDelaySide());

                   break;



           }
       }
	}

    public IEnumerator TimeDelayFlat()
    {

        yield return new WaitForSeconds(1.1f);

        // Needs at least two objects tagged ImageTarget; index 1 is the second one found.
        Scene.transform.parent = ImageTarget[1].transform;

        Scene.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);

        Scene.transform.localPosition = new Vector3(0, 0, 0);


        Physics.gravity = new Vector3(0, -9.81f, 0);

        SecondLock = false;

    }

    public IEnumerator TimeDelaySide()
    {

        yield return new WaitForSeconds(1.1f);

        Scene.transform.parent = ImageTarget[1].transform;

        Scene.transform.localRotation = Quaternion.Euler(270f, 180f, 0f);

        Scene.transform.localPosition = new Vector3(0.018f, 0, -0.49f);


        // Scene is turned 270 degrees about x here, so gravity points along -z instead of -y.
        Physics.gravity = new Vector3(0, 0, -9.81f);

        SecondLock = false;

    }

}
