/*
 * Picks a scene item by tapping. Each frame a ray is cast from the AR camera's position along the
 * direction that points through the pointer on this object's Camera. On the frame Fire1 goes down
 * over a collider whose name is in the active table, the matching ItemList entry becomes
 * CurrentObj and the AndroidSwipe on the object named Camera is told to PosReset. LevelNum chooses
 * the table: cases 1 and 3 each map names to slots, while 2 or any other value picks nothing.
 * GravityOn and GravityOff switch gravity for the Rigidbodies in a fixed range of slots.
 */
using UnityEngine;
using System.Collections;

public class ObjInteraction : MonoBehaviour {

	/// <summary>
	/// Looked up by name once in Start; Update uses its position as the ray origin on every frame,
	/// so an object named ARCamera must exist when Start runs.
	/// </summary>
	GameObject myCamera;
	/// <summary>
	/// Refilled by Physics.Raycast each frame. When nothing is hit its collider is null, which is
	/// why every test checks collider before comparing the name.
	/// </summary>
	RaycastHit hitter;
	/// <summary>
	/// Set once in Start from the pointer's vertical screen coordinate.
	/// </summary>
	private float previousPositionY;

	private string TheRay;

	/// <summary>
	/// Overwritten by each successful pick and left on the last item when a tap misses every listed
	/// name.
	/// </summary>
	public GameObject CurrentObj;

	/// <summary>
	/// Read on every frame, so changing it switches tables from the next frame on.
	/// </summary>
	public int LevelNum = 1;

	/// <summary>
	/// The two tables address entries by index and give the same index different meanings. For
	/// example, slot 2 pairs with Chicken in case 1 and with Microwave in case 3, so the array
	/// contents must match the mode in use.
	/// </summary>
	public GameObject[] ItemList = new GameObject[23];

	/// <summary>
	/// Written only by StatResetTimed, which copies CurrentObj's local X and Z just before its
	/// pause.
	/// </summary>
	public float Xpos;
	public float ZPos;

	public GameObject SpawnListObj;

	public int ModeType = 1; // choose the type of mode, 0 = bin time attack, 1 = classic, 2 = dual, 3 = naughty

	// Use this for initialization
	void Start () {
		
		previousPositionY = Input.mousePosition.y; // gets vertical movement data of finger relative to the size of android
		myCamera = GameObject.Find ("ARCamera"); // Camera is now the ar camera

	}
	
	// Update is called once per frame

	// Camera 

	void Update () {

		// The screen ray comes from the Camera component on this same GameObject, so the script
		// must sit on an object that has one.
		Ray ray = GetComponent<Camera> ().ScreenPointToRay (Input.mousePosition); // calculate mouse screen pointer
		// Only the direction of the screen ray is kept; the cast itself starts from the AR
		// camera's position, and its result lands in hitter for the tests below.
		Physics.Raycast (myCamera.transform.position, ray.direction, out hitter); // finds the direction of the Ray
		Debug.DrawRay (myCamera.transform.position, ray.direction); // draws the ray for debugging


		switch (LevelNum) { // switch for the various game modes



		// Every test below runs separately rather than as an else chain. Names are compared
		// exactly, including letter case, so 'Pizza' here and 'pizza' in case 3 are different
		// colliders.
		case(1): // normal gameplay switch

			// Ray cast functions for the classic game

			if (hitter.collider != null && hitter.collider.name == "bread1" && Input.GetButtonDown ("Fire1")) {
				// Example: tapping a collider named bread1 on the frame Fire1 is pressed sets
				// CurrentObj to ItemList[0], then calls StatReset.
				CurrentObj = ItemList [0];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "bread2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [1];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Chicken" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [2];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Bbread1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [3];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Bbread2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [4];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "pickle1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [5];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "pickle2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [6];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "tomato1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [7];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "tomato2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [8];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "cucumber1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [9];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "cucumber2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [10];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "cheese1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [11];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "cheese2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [12];


				StatReset ();
			}
			// butter_box maps to slot 13 in this table but to slot 9 in case 3.
			if (hitter.collider != null && hitter.collider.name == "butter_box" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [13];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "jam_jar1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [14];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "BACON" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [15];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "sliced_ham1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [16];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "sliced_ham2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [17];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "newspaper" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [18];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "big_knife" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [19];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "butter_knife" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [20];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Chicken" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [21];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Pizza" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [22];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Pizza2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [23];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "pickle2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [24];


				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Lettuce" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [25];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Banana" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [26];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Sausage" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [27];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Apple" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [28];
				StatReset ();
			}






			break;


		// This mode reacts to no taps in this script.
		case(2): // time attack switch

			// Switch == level 2

			break;

		// RightChickenLeg, Microwave, Toaster, cactus, Biscuits and bottle appear only in this
		// table. Names shared with case 1 usually sit at other slots; tomato1, for example, is
		// slot 5 here and slot 7 above.
		case(3): // naughty game play switch

			// Switch == level 3

			if (hitter.collider != null && hitter.collider.name == "RightChickenLeg" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [0];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "bread2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [1];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Microwave" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [2];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Toaster" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [3];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Bbread2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [4];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "tomato1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [5];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "pickle2" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [6];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "cucumber1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [7];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "cheese1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [8];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "butter_box" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [9];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "jam_jar1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [10];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "cactus" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [11];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "sliced_ham1" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [12];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "newspaper" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [13];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "big_knife" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [14];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "butter_knife" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [15];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Biscuits" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [16];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "BACON" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [17];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "pizza" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [18];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "bottle" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [19];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Lettuce" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [20];
				StatReset ();
			}
			if (hitter.collider != null && hitter.collider.name == "Sausage" && Input.GetButtonDown ("Fire1")) {
				CurrentObj = ItemList [21];
				StatReset ();
			}
			break;
		}
	}

	/// <summary>
	/// Coroutine form of StatReset. It records CurrentObj's local X and Z, waits 0.2 s, then calls
	/// the same PosReset. It must be started with StartCoroutine, and CurrentObj must already be
	/// set because its transform is read first.
	/// </summary>
	public IEnumerator StatResetTimed(){
		
			Xpos = CurrentObj.transform.localPosition.x;
			ZPos = CurrentObj.transform.localPosition.z;
			yield return new WaitForSeconds (0.2f);

			GameObject.Find ("Camera").GetComponent<AndroidSwipe> ().PosReset ();

	}

	/// <summary>
	/// Runs after every pick; it finds the object named Camera by name on each call and calls
	/// PosReset on its AndroidSwipe.
	/// </summary>
	public void StatReset(){
		GameObject.Find ("Camera").GetComponent<AndroidSwipe> ().PosReset ();

	}

	/// <summary>
	/// Only slots 0 to 20 are touched, and each of them must hold an object with a Rigidbody or the
	/// call stops at that slot.
	/// </summary>
	public void GravityOn(){
		ItemList[0].GetComponent<Rigidbody>().useGravity = true;
		ItemList[1].GetComponent<Rigidbody>().useGravity = true;
		ItemList[2].GetComponent<Rigidbody>().useGravity = true;
		ItemList[3].GetComponent<Rigidbody>().useGravity = true;
		ItemList[4].GetComponent<Rigidbody>().useGravity = true;
		ItemList[5].GetComponent<Rigidbody>().useGravity = true;
		ItemList[6].GetComponent<Rigidbody>().useGravity = true;
		ItemList[7].GetComponent<Rigidbody>().useGravity = true;
		ItemList[8].GetComponent<Rigidbody>().useGravity = true;
		ItemList[9].GetComponent<Rigidbody>().useGravity = true;
		ItemList[10].GetComponent<Rigidbody>().useGravity = true;
		ItemList[11].GetComponent<Rigidbody>().useGravity = true;
		ItemList[12].GetComponent<Rigidbody>().useGravity = true;
		ItemList[13].GetComponent<Rigidbody>().useGravity = true;
		ItemList[14].GetComponent<Rigidbody>().useGravity = true;
		ItemList[15].GetComponent<Rigidbody>().useGravity = true;
		ItemList[16].GetComponent<Rigidbody>().useGravity = true;
		ItemList[17].GetComponent<Rigidbody>().useGravity = true;
		ItemList[18].GetComponent<Rigidbody>().useGravity = true;
		ItemList[19].GetComponent<Rigidbody>().useGravity = true;
		ItemList[20].GetComponent<Rigidbody>().useGravity = true;

	}

	/// <summary>
	/// Undoes GravityOn for the same slots 0 to 20.
	/// </summary>
	public void GravityOff(){
		ItemList[0].GetComponent<Rigidbody>().useGravity = false;
		ItemList[1].GetComponent<Rigidbody>().useGravity = false;
		ItemList[2].GetComponent<Rigidbody>().useGravity = false;
		ItemList[3].GetComponent<Rigidbody>().useGravity = false;
		ItemList[4].GetComponent<Rigidbody>().useGravity = false;
		ItemList[5].GetComponent<Rigidbody>().useGravity = false;
		ItemList[6].GetComponent<Rigidbody>().useGravity = false;
		ItemList[7].GetComponent<Rigidbody>().useGravity = false;
		ItemList[8].GetComponent<Rigidbody>().useGravity = false;
		ItemList[9].GetComponent<Rigidbody>().useGravity = false;
		ItemList[10].GetComponent<Rigidbody>().useGravity = false;
		ItemList[11].GetComponent<Rigidbody>().useGravity = false;
		ItemList[12].GetComponent<Rigidbody>().useGravity = false;
		ItemList[13].GetComponent<Rigidbody>().useGravity = false;
		ItemList[14].GetComponent<Rigidbody>().useGravity = false;
		ItemList[15].GetComponent<Rigidbody>().useGravity = false;
		ItemList[16].GetComponent<Rigidbody>().useGravity = false;
		ItemList[17].GetComponent<Rigidbody>().useGravity = false;
		ItemList[18].GetComponent<Rigidbody>().useGravity = false;
		ItemList[19].GetComponent<Rigidbody>().useGravity = false;
		ItemList[20].GetComponent<Rigidbody>().useGravity = false;






	}

}
