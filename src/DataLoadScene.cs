using UnityEngine;
using System.Collections;

public class DataLoadScene : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Starts a new coroutine each frame until the level loads, so several may be pending
		// during the 0.15 second wait.
		StartCoroutine(LoadingProcess());
	}
	
	public IEnumerator LoadingProcess()
	{
		yield return new WaitForSeconds(0.15f);
		Application.LoadLevel("OPScreen");
		
		
	}
}
