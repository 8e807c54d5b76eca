/*
 * Drives a twelve-page tutorial. ScriptUp and ScriptDown step ScriptNum by one. Every frame Update
 * clamps ScriptNum to the range 1 to 12, writes ScriptText into the Explanation Text, and then
 * sets the page's text. For pages 2 to 12 it also shows that page's sprite on the Image object.
 * MainMenu loads OPScreen.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour {

	public int ScriptNum;

	/// <summary>
	/// Slots are used in no fixed page order: page 2 uses slot 1, page 10 uses slot 0, pages 6 and
	/// 7 share slot 7, and pages 3 and 11 share slot 2. Every one of the nine slots is used, so all
	/// must be filled.
	/// </summary>
	public Sprite[] InfoPhotos = new Sprite[9];


	public string ScriptText;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Clamping here lets ScriptUp and ScriptDown run unchecked; a value of 13 returns to 12
		// and 0 returns to 1 on the next frame.
		if (ScriptNum < 1) {
			ScriptNum = 1;
		}
		if (ScriptNum > 12) {
			ScriptNum = 12;
		}

		// The label is written before the switch updates ScriptText, so after a page change the
		// new text appears one frame later.
		GameObject.Find ("Explanation").GetComponent<Text> ().text = ScriptText;

		switch (ScriptNum) {

		// Page 1 sets no sprite, so the Image keeps its previous one; stepping back from page 2,
		// for example, leaves slot 1 showing.
		case(1):
			ScriptText = "Greetings user!  \n" +
				"This tutorial is just a few steps for you to know so you can play this game. \n" +
				"This game involves Augmented Reality, which is a method to bring 3d models into real time space via your devices camera.";
			break;

		case(2):
			ScriptText = "Here are a few steps to help you start your game experience. \n" +
				"Start the game. \n" +
				"You will be greeted by your camera."; 
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[1];

			break;

		case(3):
			ScriptText = "Find a flat object with an interesting pattern to augment onto, " +
				"This can be things like a box, case, magazine, leaflet and so on. Such as one of these items.";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[2];

			break;

		case(4):
			ScriptText = "Set the item flat on a surface." +
				"This item works as a marker to augment on. " +
				"\nIf it is a suitable marker then the option to augment will appear. \n" +
				"Press the augment button.";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[3];

			break;

		case(5):
			ScriptText = "Due to the current nature of Augmented Reality you can only press the " +
				"'Augment' button once, if you have made a mistake then hit the reset button. ";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[4];

			break;

		case(6):
			ScriptText = " Augmenting is rather sensitive to light so make sure that where you are " +
				"augmenting is not too dark or bright.\nTap the food items you wish to carry and drag to move. \n"
				+ "This concludes how to augment onto a surface in order to play your game. " +
				"There is additional information which you are free to read or you can start your game. ";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[7];

			break;

		case(7):
			ScriptText = " Ah so you continued to read about Augmented Reality. EXCELLENT. " +
				"For this program does provide more. \nWithin the options there is a feature called 'Augmentation Orientation' " +
				"this applies as to where your marker is in real life. As in if the marker is flat on the table or on a wall. ";

			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[7];


			break;

		case(8):
			ScriptText = "The reason for this is that if a user wishes to augment via a marker " +
				"on the wall the scene needs to accomidate for the angle of the marker. ";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[5];

			break;

		case(9):
			ScriptText = "So if you wish to augment via a marker on the wall there is an option " +
				"within options to suit your need.";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[6];

			break;

		case(10):
			ScriptText = "That covers where and how to use augmented reality. Now to discuss what can " +
				"become a marker. ";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[0];

			break;

		case(11):
			ScriptText = "A marker currently needs to be a flat varied pattern for the camera to " +
				"keep eye on such as DVD cases, books, magazines, posters. However there are " +
				"other surfaces that can be used but are more experimental.";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[2];


			break;
		case(12):
			ScriptText = "Technically you can augment onto grass as you can see here. " +
				"And to do so you would need to arrange leaves and sticks into a pattern " +
				"within the grass for the camera to pick up and keep an eye on." +
				"\nFeel free to experiment to augment onto different surfaces and see what " +
				"you can get working. And this concludes the additional information. " +
				"Good luck and have fun :D ";
			GameObject.Find("Image").GetComponent<Image>().sprite = InfoPhotos[8];

			break;
		}
	}

	/// <summary>
	/// Has no upper bound of its own; Update pulls the value back to 12.
	/// </summary>
	public void ScriptUp(){
		ScriptNum = ScriptNum + 1;
	}

	public void ScriptDown(){
		ScriptNum = ScriptNum - 1;
	}

	/// <summary>
	/// Loads the opening scene by name, the same scene SceneAdjust checks for.
	/// </summary>
	public void MainMenu(){
		Application.LoadLevel ("OPScreen");

	}
}
