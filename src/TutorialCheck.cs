using UnityEngine;

/// <summary>
/// Has no behaviour of its own yet; attaching it changes nothing at run time.
/// </summary>
public class TutorialCheck : MonoBehaviour
 {

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{

	}



}
