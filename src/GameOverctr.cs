/*
 * Slides this game over element toward x = 0 each frame and handles its clicks. Each Update moves
 * it by the fraction speed of the remaining distance, so speed 0.1 covers 10% per frame and slows
 * as it nears.
 */
using UnityEngine;

public class GameOverctr : MonoBehaviour {
    public string link;
    public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        this.transform.position = Vector2.Lerp(this.transform.position, new Vector2(0, this.gameObject.transform.position.y), speed);
	}
    void SetInit()
    {
        this.enabled = true;
    }
    void OnHideUnity(bool isGameShow)
    {
        // A Time.timeScale of 0 halts time-driven motion while the game is hidden; 1 resumes it.
        if (!isGameShow)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }
    void OnMouseDown()
    {
        GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().PlaySound(soundStates.click);
        print("replay");
        switch(this.gameObject.name)
        {
            case "Replay":
                {
                    Application.LoadLevel("InGame");
                    print("replay"); 
                    break;
                }
            case "icoFace":
                {
                    break;
                }
        }
    }
}
