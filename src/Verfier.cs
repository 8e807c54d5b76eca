using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A trigger zone that ends the round once all four required pieces are inside it at the same time.
/// </summary>
public class Verfier : MonoBehaviour {

	/// <summary>
	/// ColName1 and ColName2 are matched against object names, while ColName3 and ColName4 are
	/// matched against tags.
	/// </summary>
	public string ColName1; // used for items such as cases and boxes within the game. Items are named by name as to differentiate collider objects
	public string ColName2;

	public string ColName3; // used for wooden and plastic pieces, such as leaves, picks and so forth. Identified by Tags
	public string ColName4;

	public bool Win1 = false;
	public bool Win2 = false;

	public bool Win3 = false;
	public bool Win4 = false;

	public bool EndGame = false;

	/// <summary>
	/// This is called on every physics step while something overlaps the zone, so each flag stays
	/// true for as long as its piece remains inside.
	/// </summary>
	void OnTriggerStay(Collider col){

		if (col.gameObject.name == ColName1) {
			Win1 = true;
		}
		if (col.gameObject.name == ColName2) {
			Win2 = true;
		}
		if (col.gameObject.tag == ColName3) {
			Win3 = true;
		}
		if (col.gameObject.tag == ColName4) {
			Win4 = true;
		}


	}

	/// <summary>
	/// A piece that leaves clears its flag, so all four must be inside together.
	/// </summary>
	void OnTriggerExit(Collider col){

		if (col.gameObject.name == ColName1) {
			Win1 = false;

		}
		if (col.gameObject.name == ColName2) {
			Win2 = false;
		}
		if (col.gameObject.tag == ColName3) {
			Win3 = false;
		}
		if (col.gameObject.tag == ColName4) {
			Win4 = false;
		}

	}

	void Update(){

		// EndGame is only ever set to true here. Taking a piece out afterwards does not undo it.
		if (Win1 && Win2 && Win3 && Win4) { // Verifies that the required pieces are in place is order to start the next section of code
			EndGame = true;
		}



	}
}
