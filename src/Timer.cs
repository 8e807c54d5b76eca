using UnityEngine;

public class Timer : MonoBehaviour {
	public float Seconds = 0.0f;
	public float Minutes = 0.0f; 
	public Texture2D Image;
	public Font DigiText;
	
	public bool AugLock = false;
	// Use this for initialization
	void Start () 
	{
	
	}

	/// <summary>
	/// Setting the label background changes the shared skin, so other OnGUI labels drawn afterwards
	/// get it too.
	/// </summary>
	void OnGUI () 
	{
		GUI.skin.font = DigiText;
		GUIStyle myButtonStyle = new GUIStyle(GUI.skin.label);
		GUI.skin.label.normal.background = Image;
		myButtonStyle.fontSize = 40;
		// Screen.width - Screen.width / 2 places the label's left edge at mid-screen; it is 1/6
		// wide and 1/8 high.
		GUI.Label(new Rect(Screen.width-Screen.width / 2, 0 , Screen.width / 6, Screen.height / 8), Minutes + ":" + Seconds.ToString("F2") , myButtonStyle);
		
	}

	// Update is called once per frame
	void Update () 
	{
		AugLock = GameObject.Find ("UserDefinedTargetBuilder").GetComponent<SimpleUDTHandler>().Unlocker;
		if(Application.loadedLevelName == "TimeMode")
		{

		}


		if(AugLock == true)
		{
			// Counts up only while the builder's Unlocker flag is true; seconds carry over into
			// minutes after passing 60.
			Seconds += Time.deltaTime;
		
			if(Seconds > 60)
			{ 
				Minutes += 1;
				Seconds -= 60;
			}
		}


	}
}
