/*
 * Moves its object left by speed each frame and checks its children about once a second.
 */
using UnityEngine;

public class StickCtr : MonoBehaviour {
	
	public float speed ;
	public float lasttime ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.Translate (new Vector2 (-speed, 0));
		if (Time.time - lasttime >= 1) {
			Transform[] children=gameObject.GetComponentsInChildren<Transform>();
			// The count includes this object's own Transform.
			if(children.Length<=3)
				Destroy(gameObject);
			lasttime =  Time.time;
		}
	}
	
	public void Pause(){
		speed = 0;		
	}
	
	public void Play(){
		speed = 0.025f;		
	}
	
	public void IncrSpeed(){
		speed += 0.005f;		
	}
	
}
