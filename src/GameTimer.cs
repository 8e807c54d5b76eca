using UnityEngine;

/// <summary>
/// Counts up or down depending on which lock is set, and only while the target builder's Unlocker
/// flag is true.
/// </summary>
public class GameTimer : MonoBehaviour {
	public float Seconds = 0.0f;
	public float Minutes = 0.0f;
	public bool AugLock = false;
	public bool TimerLock = false;
	public bool TimerLock2 = false;


	// Update is called once per frame
	void Update() {
		AugLock = GameObject.Find ("UserDefinedTargetBuilder").GetComponent<SimpleUDTHandler>().Unlocker;

		if(AugLock == true)
		{
			if(TimerLock == true)
			{
				Seconds += Time.deltaTime;
				// The rollover starts at 60 and carries the overshoot over, so the display runs from
				// 0.0 through just over 60 before the minute ticks.
				if(Seconds > 60)
				{
					Minutes++;
					Seconds -= 60;
				}

				GameObject.Find("GUITimer").GetComponent<UnityEngine.UI.Text>().text = Minutes + ":" + Seconds.ToString("F1");
			}

			// Countdown: when seconds drop below zero at zero minutes, the game is ended and this
			// branch is switched off.
			if(TimerLock2 == true)
			{
				
				
				Seconds -= Time.deltaTime;
				
				if(Seconds < 0)
				{
					if(Minutes == 0 ) 
					{
						print("GAMEOVA");
						GameObject.Find ("Scene").GetComponent<PhysicsSceneManager>().EndGame = true;
						Minutes = 1;
						Seconds = 0;
						TimerLock2 = false;
					}

					// Also runs right after the game-over reset, so Minutes 1 becomes 0 and the
					// display shows 0:60.0.
					Seconds = 60;
					Minutes--;
				}

				GameObject.Find("GUITimer").GetComponent<UnityEngine.UI.Text>().text = Minutes + ":" + Seconds.ToString("F1");
			}
	}

	}
}
