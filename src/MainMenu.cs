/*
 * Each frame reads the selected mode from the UICommands on the Scene object, reads saved results
 * from OmniData, and shows on the HighScore text mesh either the normal-mode rank (mode 1) or the
 * physics top score (mode 2).
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public int PhysicsScore;
	public int HardTopScore;
	public float HardTopTimeMin;
	public float HardTopTimeSec;

	public string  NormTopScore;
	public float NormTopTimeMin;
	public float NormTopTimeSec;

	public int GameMode;
	public string TempHighScore;




	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		GameMode = GameObject.Find("Scene").GetComponent<UICommands>().SelectMode;
				
		// This runs before TempHighScore is refreshed below, so the text shows the value chosen on
		// the previous frame.
		GameObject.Find ("HighScore").GetComponent<TextMesh> ().text = TempHighScore.ToString ();

		//Get Saved High Scores
		PhysicsScore = GameObject.Find("OmniData").GetComponent<OmniData>().TopScore;
		NormTopScore = GameObject.Find("OmniData").GetComponent<OmniData>().NormModeRank;

		switch (GameMode)
		{
			case 1: 
				TempHighScore = NormTopScore;
				break;

			case 2:
				TempHighScore = PhysicsScore.ToString();
				break;

			// Mode 3 leaves TempHighScore unchanged.
			case 3:
				break;
		}
	}
}
