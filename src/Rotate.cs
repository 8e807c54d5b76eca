using UnityEngine;

/// <summary>
/// Rotation is applied per frame rather than per second, so spin speed depends on the frame rate.
/// </summary>
public class Rotate : MonoBehaviour {
	public float RotX = 0.0f;
	public float RotY = 0.0f;
	public float RotZ = 0.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		this.gameObject.transform.Rotate(RotX,RotY,RotZ);
	}
}
