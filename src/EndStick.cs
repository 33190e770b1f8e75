using UnityEngine;

public class EndStick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        // Only the "Poin" collider triggers it; the next line is spawned at this stick's end.
        if(other.gameObject.tag=="Poin")
        {
            GameObject.FindGameObjectWithTag("LineManager").GetComponent<LineManager>().RespawnLine(this.transform.position);
        }
    }
}
