using UnityEngine;

/// <summary>
/// Applies X, Y and Z to the global Physics.gravity every frame, so it affects every rigidbody in
/// the scene.
/// </summary>
public class Gravity : MonoBehaviour
 {
	public float X = 0.0f;
	public float Y = 0.0f;
	public float Z = 0.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		Physics.gravity = new Vector3(X, Y, Z);
	}
}
