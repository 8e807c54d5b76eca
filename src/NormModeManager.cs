/*
 * Each frame this copies the end-game flag from the Verfier on the Verifier object and the saved
 * best score from OmniData. Once the game has ended, it reads the finish time from GameTimer a
 * single time. It then starts a coroutine that adjusts NormScore by time bracket and, 0.2 s later,
 * turns the score into a letter rank. CheckForHighScore asks OmniData to save whenever NormScore
 * beats the stored best.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NormModeManager : MonoBehaviour {

	/// <summary>
	/// Starts at 100; Respawn subtracts from it during play and NormModeRankingPoints adds or
	/// subtracts once at the end.
	/// </summary>
	public int NormScore = 100;
	public int TopScore;
	public string Rank = "D";

	// time section below

	public float Mins;
	public float Secs;

	public bool EndGame;

	/// <summary>
	/// Once-only latch: EndGame stays true on every later frame, and without this flag the time
	/// bonus would be applied again each frame.
	/// </summary>
	public bool EndGetTime = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		EndGame = GameObject.Find ("Verifier").GetComponent<Verfier> ().EndGame; // get endgame stat from Verifier

		TopScore = GameObject.Find ("OmniData").GetComponent<OmniData> ().NormModeTopScore; // the saved best, for CheckForHighScore


		if (EndGame) { // if end game is true
			if(EndGetTime){
				FinishingTime ();
			}

			// Everything from here on runs on every frame while EndGame is true, not just once.
			GameObject.Find ("Timer").GetComponent<GameTimer> ().TimerLock = false;

			GameObject.Find ("Replay2").transform.parent = GameObject.Find ("Scene").transform;
			GameObject.Find ("Exit2").transform.parent = GameObject.Find ("Scene").transform;

			GameObject.Find ("Replay2").transform.localPosition = new Vector3 (1.34f, 2.91f, -1.05f);
			GameObject.Find ("Exit2").transform.localPosition = new Vector3 (-2.99f, 2.79f, -1.40f);
		} 



	}



	public void CheckForHighScore(){
		if (NormScore > TopScore) {
			GameObject.Find ("OmniData").GetComponent<OmniData> ().SaveNormMode (); // must use this script to save stat
		}
	}

	public void FinishingTime(){

		Mins = GameObject.Find ("Timer").GetComponent<GameTimer> ().Minutes; // get external terms for calculation
		Secs = GameObject.Find ("Timer").GetComponent<GameTimer> ().Seconds; // get external terms for calculation
		StartCoroutine (RankCalculation ());
		EndGetTime = false;

	}

	public IEnumerator RankCalculation(){
		{
			NormModeRankingPoints ();
			// RankGiven runs 0.2 s after the score adjustment and reads the NormScore that the
			// adjustment left.
			yield return new WaitForSeconds (0.2f);
			RankGiven ();
		}
	}

	public void NormModeRankingPoints(){
		// Brackets are tested top-down. For example, 0 min 20 s gives +18, so 100 becomes 118, and
		// 2 min 40 s gives -5. A time that matches no bracket, such as 3 min, gives -10.
		if (Mins < 1 && Secs < 10) {
			NormScore = NormScore + 20;
		} else if (Mins < 1 && Secs > 10 && Secs < 25) {
			NormScore = NormScore + 18;
		} else if (Mins < 1 && Secs > 25 && Secs < 45) {
			NormScore = NormScore + 16;
		} else if (Mins < 1 && Secs > 45) {
			NormScore = NormScore + 15;
		} else if (Mins == 1 && Secs < 30) {
			NormScore = NormScore + 10;
		} else if (Mins == 1 && Secs > 30 && Secs < 60) {
			NormScore = NormScore + 8;
		} else if (Mins == 2 && Secs > 30) {
			NormScore = NormScore - 5;
		} else {
			NormScore = NormScore - 10;
		}
	}

	public void RankGiven(){
		// The rank is read off the adjusted score: 118 gives A, 110 gives D, 100 gives E, and 98
		// or below gives F.
		if (NormScore > 119) {
			Rank = "S";
		} else if (NormScore > 117 && NormScore < 120) {
			Rank = "A";
		} else if (NormScore > 115 && NormScore < 118) {
			Rank = "B";
		} else if (NormScore > 110 && NormScore < 116) {
			Rank = "C";
		} else if (NormScore > 104 && NormScore < 111) {
			Rank = "D";
		} else if (NormScore > 98 && NormScore < 105) {
			Rank = "E";
		} else {
			Rank = "F";
		}
	}
}
