/*
 * Respawns this object and scores whenever it leaves the box from -10 to 10 on any local axis, as
 * long as the PhysicsSceneManager on Scene has not set EndGame. Each escape adds ScoreValue and
 * puts the object back at height 1 at a random x and z, holding its position for 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class Detonator : MonoBehaviour
{

    public float PosX;
    public float PosZ;

    public int ScoreValue;

    public bool EndGame;



    // Update is called once per frame
    void Update()
    {

        EndGame = GameObject.Find("Scene").GetComponent<PhysicsSceneManager>().EndGame;

        if (!EndGame)
        {


            // Bounds are strict, so exactly 10 does not respawn. The coroutine moves the object
            // before its first yield, so later checks in the same frame see it back in range and
            // one escape scores only once.
            if (this.gameObject.transform.localPosition.y < -10)
            {

                RespawnItem();

            }

            if (this.gameObject.transform.localPosition.y > 10)
            {

                RespawnItem();

            }

            if (this.gameObject.transform.localPosition.x < -10)
            {

                RespawnItem();

            }

            if (this.gameObject.transform.localPosition.x > 10)
            {

                RespawnItem();

            }

            if (this.gameObject.transform.localPosition.z < -10)
            {

                RespawnItem();

            }

            if (this.gameObject.transform.localPosition.z > 10)
            {

                RespawnItem();

            }
        }

    }

    public void RespawnItem()
    {
        StartCoroutine(ItemRespawnTime());
        AddScore();


    }

    public void AddScore()
    {

        GameObject.Find("Scene").GetComponent<PhysicsSceneManager>().PhysicsScore += ScoreValue;

    }

    public IEnumerator ItemRespawnTime()
    {

        PosX = Random.Range(-4.32f, 4.22f);
        PosZ = Random.Range(-4f, 1.01f);
        this.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
        this.gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        this.gameObject.GetComponent<Rigidbody>().AddForce(Vector3.zero);


        this.gameObject.transform.localPosition = new Vector3(PosX, 1f, PosZ);

        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;

        yield return new WaitForSeconds(0.2f);

        // Setting None also clears any rotation freeze the body had.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

    }



}
