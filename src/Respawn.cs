/*
 * Keeps an item near its parent. Each frame, if any local coordinate passes beyond -10 or 10, the
 * item is moved to a random spot at height 1 and ScoreDeduction is taken off the NormScore of the
 * NormModeManager on the Scene object.
 */
using UnityEngine;

public class Respawn : MonoBehaviour {

	public float PosX;
	public float PosZ;
	public int ScoreDeduction = 1;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The six checks are separate, but after one respawn every coordinate is back inside ±10,
		// so the later checks in the same frame stay false and one exit costs one deduction.
		if (this.gameObject.transform.localPosition.y < -10) {

			RespawnItem ();
			// With the default ScoreDeduction of 1, a fall from a score of 100 leaves 99.
			GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore =  GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore - ScoreDeduction;


		}
		if (this.gameObject.transform.localPosition.y > 10) {

			RespawnItem ();
			GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore =  GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore - ScoreDeduction;


		}
		if (this.gameObject.transform.localPosition.x < -10) {

			RespawnItem();
			GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore =  GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore - ScoreDeduction;


		}
		if (this.gameObject.transform.localPosition.x > 10) {

			RespawnItem();
			GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore =  GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore - ScoreDeduction;


		}
		if (this.gameObject.transform.localPosition.z < -10) {

			RespawnItem();
			GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore =  GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore - ScoreDeduction;


		}
		if (this.gameObject.transform.localPosition.z > 10) {

			RespawnItem();
			GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore =  GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore - ScoreDeduction;


		}
	}

	public void RespawnItem(){
		// X is drawn between -4.32 and 4.22 and Z between -4 and 1.01, both well inside the ±10
		// limits.
		PosX = Random.Range (-4.32f, 4.22f);
		PosZ = Random.Range (-4f, 1.01f);
		this.gameObject.transform.localPosition = new Vector3 (PosX, 1f, PosZ);

	}
}
