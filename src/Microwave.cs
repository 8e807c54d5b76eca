/*
 * Plays the MicroThunder particle system and logs a message whenever an object named big_knife or
 * butter_knife collides with this object.
 */
using UnityEngine;

public class Microwave : MonoBehaviour {
	
	void Start () {
	
	}
	
	void OnCollisionEnter(Collision col) {

		if(col.gameObject.name == "big_knife")
		{
			GameObject.Find ("MicroThunder").GetComponent<ParticleSystem>().Play();
			print("FFFF");
		}

		if(col.gameObject.name == "butter_knife")
		{
			GameObject.Find ("MicroThunder").GetComponent<ParticleSystem>().Play();
			print("FFFF");
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
