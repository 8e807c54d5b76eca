/*
 * Drives the menu. Buttons step SelectMode up or down, Update pulls it back into range and
 * rewrites the mode description texts and preview image every frame, and GameModeChosen loads the
 * scene for the current mode. Other handlers switch which camera and canvas are enabled to move
 * between the main, mode-select, options and credits views. The orientation handlers store a
 * choice on OmniData.
 */
using UnityEngine;

public class UICommands : MonoBehaviour {

	public Texture Screen1;
	public Texture Screen2;

	/// <summary>
	/// Current menu mode. MainMenu reads it every frame to pick which high score to show.
	/// </summary>
	public int SelectMode = 1;

	public bool AugSafetyBool = true;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Undoes a single step past either end before the switch runs. For example, SelectUP from
		// 2 gives 3, which becomes 2 here. A value pushed two steps out before Update runs is not
		// corrected.
		if(SelectMode == 0)
			SelectMode = 1;

		if(SelectMode == 3)
			SelectMode = 2;

		switch(SelectMode)
		{
			case 1: 
				GameObject.Find ("ModeText1").GetComponent<TextMesh>().text = "Standard Mode";
				GameObject.Find ("ModeText4").GetComponent<TextMesh>().text = "* Build on green aura";
				GameObject.Find ("ModeText3").GetComponent<TextMesh>().text = "* Items will respawn";
				GameObject.Find ("ModeText2").GetComponent<TextMesh>().text = "* Follow the reciepe";
				GameObject.Find ("Image1").GetComponent<Renderer>().material.mainTexture = Screen1;
				break;
		
			case 2: 
				GameObject.Find ("ModeText1").GetComponent<TextMesh>().text = "Food Fling Mode";
				GameObject.Find ("ModeText2").GetComponent<TextMesh>().text = "* Throw items off ";
				GameObject.Find ("ModeText3").GetComponent<TextMesh>().text = "* Items will respawn";
				GameObject.Find ("ModeText4").GetComponent<TextMesh>().text = "* Get highscore within time";
				GameObject.Find ("Image1").GetComponent<Renderer>().material.mainTexture = Screen2;
				break;
			
			case 3:
				GameObject.Find ("ModeText1").GetComponent<TextMesh>().text = "????";
				GameObject.Find ("ModeText2").GetComponent<TextMesh>().text = "????";
				GameObject.Find ("ModeText3").GetComponent<TextMesh>().text = "????";
				GameObject.Find ("ModeText4").GetComponent<TextMesh>().text = "????";
				GameObject.Find ("Image1").GetComponent<Renderer>().material.mainTexture = Screen2;
				break;
		}
	}

	/// <summary>
	/// Only increments; Update keeps the value in range.
	/// </summary>
	public void SelectUP()
	{
		SelectMode++;
	}

	public void SelectDown()
	{
		SelectMode--;
	}

	public void GameModeChosen()
	{
		// Any value other than 1 or 2 loads nothing.
		switch(SelectMode)
		{

			case 1:
			Application.LoadLevel("SandwichSim");
				break;
		
			case 2: 
			Application.LoadLevel("WhatIsPhysics");
				break;
		

		}
	}
	

	/// <summary>
	/// Hides the main view and shows the mode-select view; BackToMain1 reverses this.
	/// </summary>
	public void SelectModePlay()
	{
		
		GameObject.Find ("FirstCam").GetComponent<Camera>().enabled = false;
		GameObject.Find ("Canvas1").GetComponent<Canvas>().enabled = false;
		
		
		GameObject.Find ("SecondCam").GetComponent<Camera>().enabled = true;
		GameObject.Find ("Canvas2").GetComponent<Canvas>().enabled = true;

	}

	public void BackToMain1()
	{
		
		GameObject.Find ("FirstCam").GetComponent<Camera>().enabled = true;
		GameObject.Find ("Canvas1").GetComponent<Canvas>().enabled = true;
		
		
		GameObject.Find ("SecondCam").GetComponent<Camera>().enabled = false;
		GameObject.Find ("Canvas2").GetComponent<Canvas>().enabled = false;
		
	}

	/// <summary>
	/// Hides the main view and shows the options view; OptionsModeBack reverses this.
	/// </summary>
	public void OptionsMode()
	{
		GameObject.Find ("FirstCam").GetComponent<Camera>().enabled = false;
		GameObject.Find ("Canvas1").GetComponent<Canvas>().enabled = false;
		
		
		GameObject.Find ("ThirdCam").GetComponent<Camera>().enabled = true;
		GameObject.Find ("Canvas3").GetComponent<Canvas>().enabled = true;
	}

	public void OptionsModeBack()
	{
		
		GameObject.Find ("FirstCam").GetComponent<Camera>().enabled = true;
		GameObject.Find ("Canvas1").GetComponent<Canvas>().enabled = true;
		
		
		GameObject.Find ("ThirdCam").GetComponent<Camera>().enabled = false;
		GameObject.Find ("Canvas3").GetComponent<Canvas>().enabled = false;
		
	}

	/// <summary>
	/// The credits canvas replaces the options canvas, while ThirdCam stays enabled.
	/// </summary>
	public void ToCredits()
	{
		GameObject.Find ("Canvas3").GetComponent<Canvas>().enabled = false;

		GameObject.Find ("Canvas4").GetComponent<Canvas>().enabled = true;
	
	}


	public void FromCredits()
	{
		GameObject.Find ("Canvas3").GetComponent<Canvas>().enabled = true;
		
		GameObject.Find ("Canvas4").GetComponent<Canvas>().enabled = false;
		
	}

	/// <summary>
	/// Stores 1 in OmniData's AugOrientantion; Orientation2 stores 2.
	/// </summary>
	public void Orientation1()
	{
		GameObject.Find ("OmniData").GetComponent<OmniData> ().AugOrientantion = 1;
	}

	public void Orientation2()
	{
		GameObject.Find ("OmniData").GetComponent<OmniData> ().AugOrientantion = 2;
	}

	public void Tutorial()
	{
		Application.LoadLevel ("Tutorial");
	}

	public void MainGame()
	{
		Application.LoadLevel("SandwichSim");
	}
}
