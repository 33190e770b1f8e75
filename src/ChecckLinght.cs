/*
 * When a collider tagged "Poin" enters, asks RespawnLinght to spawn a light at this object's
 * position and, only in challenge mode 1, records one point through CheckChallenge.SaveTxt(1).
 */
using UnityEngine;

public class ChecckLinght : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag=="Poin")
        {
            GameObject.FindGameObjectWithTag("RespawnLinght").GetComponent<RespawnLinght>().Respawn(this.transform.position);
            if(GameObject.FindGameObjectWithTag("checkChallenge").GetComponent<CheckChallenge>().GetMode()==1)
            {
                GameObject.FindGameObjectWithTag("checkChallenge").GetComponent<CheckChallenge>().SaveTxt(1);
            }
        }
    }

}
