/*
 * While OPScreen is the loaded scene, this sets OmniData's SceneNumber back to 1, checking in
 * Awake, Start and every frame so that a later change is undone.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneAdjust : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "OPScreen" && GameObject.Find ("OmniData").GetComponent<OmniData> ().SceneNumber != 1) {
			GameObject.Find ("OmniData").GetComponent<OmniData> ().SceneNumber = 1;
		}
	}

	/// <summary>
	/// Runs before Start, so an object named OmniData must already exist at that point.
	/// </summary>
	void Awake(){

		if (Application.loadedLevelName == "OPScreen" && GameObject.Find ("OmniData").GetComponent<OmniData> ().SceneNumber != 1) {
			GameObject.Find ("OmniData").GetComponent<OmniData> ().SceneNumber = 1;
		}
	}

	// Update is called once per frame
	void Update () {

		if (Application.loadedLevelName == "OPScreen" && GameObject.Find ("OmniData").GetComponent<OmniData> ().SceneNumber != 1) {
			GameObject.Find ("OmniData").GetComponent<OmniData> ().SceneNumber = 1;
		}

	
	}
}
