/*
 * Shows the physics score every frame, mirrors the stored top score from OmniData, and, once
 * EndGame is set, moves the Replay and Exit objects under Scene to fixed spots. CheckForHighScore
 * saves through OmniData only when the score is strictly higher.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhysicsSceneManager : MonoBehaviour {

    public int PhysicsScore;
    public int TopScore;
    public float Seconds;
    public float Minutes;
    public bool EndGame;

    public int SelectMode;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        

        GameObject.Find("GUIScore").GetComponent<Text>().text = PhysicsScore.ToString();

        TopScore = GameObject.Find("OmniData").GetComponent<OmniData>().TopScore;



        if (EndGame)
        {

            // Reparenting before setting localPosition makes those coordinates relative to Scene;
            // this repeats every frame while EndGame holds.
            GameObject.Find("Replay").transform.parent = GameObject.Find("Scene").transform;


            GameObject.Find("Exit").transform.parent = GameObject.Find("Scene").transform;


            GameObject.Find("Replay").transform.localPosition = new Vector3(2.15f, 3.75f, -1.61f);

            GameObject.Find("Exit").transform.localPosition = new Vector3(-3.39f, 4.07f, -0.16f);

            

        }

	}

    public void CheckForHighScore()
    {

        // A tie keeps the old record.
        if (PhysicsScore > TopScore)
        {

            GameObject.Find("OmniData").GetComponent<OmniData>().SavePhysicsMode();

        }
    }
}
