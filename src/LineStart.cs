using UnityEngine;

public class LineStart : MonoBehaviour {
    public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The movement is per frame, not per second, so the speed depends on the frame rate.
        this.gameObject.transform.Translate(new Vector2(-speed, 0));
	}
    public void Pause()
    {
        speed = 0;
    }
    public void Play()
    {
        // Scrolling starts at 0.03 units per frame.
        speed = 0.03f;
    }
}
