using UnityEngine;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Sits on the OmniData object of the loading scene and is kept across level loads, so the other
/// scenes read the chosen orientation, the scene number and the saved best scores from here. The
/// bests are written to a save file and read back when the game starts.
/// </summary>
public class OmniData : MonoBehaviour {

	public int SceneNumber;
	public int AugOrientantion = 1; // 1 = marker flat on a table, 2 = marker on a wall
	public bool Scene1;

	public int TopScore; // Food Fling best
	public int NormModeTopScore; // Standard best
	public string NormModeRank;

	void Awake () {
		DontDestroyOnLoad (gameObject);

		if (File.Exists (Application.persistentDataPath + "/AppData.dat")) {
			FileStream file = File.Open (Application.persistentDataPath + "/AppData.dat", FileMode.Open);
			AppData data = (AppData)new BinaryFormatter ().Deserialize (file);
			file.Close ();

			TopScore = data.PhysicsTopScore;
			NormModeTopScore = data.NormModeTopScore;
			NormModeRank = data.NormModeRank;
		}
	}

	// Build order: 1 OPScreen, 2 SandwichSim, 3 Tutorial, 4 WhatIsPhysics
	void OnLevelWasLoaded (int level) {
		SceneNumber = level;
	}

	public void SavePhysicsMode () {
		TopScore = GameObject.Find ("Scene").GetComponent<PhysicsSceneManager> ().PhysicsScore;
		Save ();
	}

	public void SaveNormMode () {
		NormModeTopScore = GameObject.Find ("Scene").GetComponent<NormModeManager> ().NormScore;
		NormModeRank = GameObject.Find ("Scene").GetComponent<NormModeManager> ().Rank;
		Save ();
	}

	void Save () {
		AppData data = new AppData ();
		data.PhysicsTopScore = TopScore;
		data.NormModeTopScore = NormModeTopScore;
		data.NormModeRank = NormModeRank;

		FileStream file = File.Create (Application.persistentDataPath + "/AppData.dat");
		new BinaryFormatter ().Serialize (file, data);
		file.Close ();
	}
}
