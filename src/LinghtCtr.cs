using UnityEngine;

public class LinghtCtr : MonoBehaviour {

   public float speed;

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Moves per frame; Pause sets the speed to zero on death.
        transform.Translate(new Vector2(-speed, 0));
	}
    public void Pause()
    {
        speed = 0;
    }


}
