/*
 * Controls the player circle through idle, play and death. Until start is set by
 * GameManager.SetJump, it bobs between y -0.3 and 0.3 at speedUp per frame. Touching a "Diamon"
 * trigger collects it. The first solid collision calls SetDie, which banks the gems, stops the
 * sticks, lights and start line, and makes child sprites flash. One second after death, Update
 * calls GameManager.setGameOver once, guarded by show.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
    public StickCtr[] stick;
    public float jump;
    public float speedUp;
    public float grav;
    public bool start;
    bool up;
    bool isDie = false;
    bool show;
    int force;
    SpritesCtr[] sprites;
    public GameObject[] bongDen;
    float lastTime ;
    int diamons;
	// Use this for initialization
	void Start () {
        // force is set here, but nothing reads it.
        force = 7;
	}
	
	// Update is called once per frame
	void Update () {
        if(!start)
        {
            if(!up)
            {
                this.gameObject.transform.Translate(new Vector2(0,-speedUp));
                if(this.gameObject.transform.position.y <=-0.3f)
                {
                    up = !up;
                }
            }
            if(up)
            {
                this.gameObject.transform.Translate(new Vector2(0, speedUp));
                if (this.gameObject.transform.position.y >= 0.3f)
                {
                    up = !up;
                }
            }
        }
        // lastTime is set in SetDie, so this waits at least one second of game time before showing
        // the game over screen.
        if (isDie && !show && Time.time - lastTime >= 1)
        {
            if (isDie && !show)
            {
                GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().setGameOver();
                show = true;
            }
        }        
	}
    public void SetDie()
    {
        SaveDiamons();
        GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().PlaySound(soundStates.lose);
        stick = FindObjectsOfType(typeof(StickCtr)) as StickCtr[];
        sprites = GetComponentsInChildren<SpritesCtr>();
        SetPauseBongDen();
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].die = true;
        }
        if(GameObject.FindGameObjectWithTag("stickStart"))
        {
            GameObject.FindGameObjectWithTag("stickStart").GetComponent<LineStart>().Pause();
        }
        for (int i = 0; i < stick.Length; i++)
        {
            stick[i].Pause();
        }
        lastTime = Time.time;
        isDie = true;
    }
    /// <summary>
    /// Jump replaces the velocity with (0, jump), so each press gives the same lift whatever the
    /// fall speed.
    /// </summary>
    public void Jump()
    {
        GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().PlaySound(soundStates.jump);
        rigidbody2D.velocity = new Vector2 (0, jump);   
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag=="Diamon")
        {
            GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().PlaySound(soundStates.diamon);
            other.gameObject.GetComponent<DiamonCtr>().SetContact();
            // Hiding the sprite and disabling the collider keeps the same gem from being counted
            // twice.
            other.gameObject.GetComponentInChildren<SpriteRenderer>().active = false;
            other.gameObject.GetComponent<PolygonCollider2D>().enabled = false;
            diamons++;
            // In challenge mode 0 each gem records one point; ChecckLinght handles mode 1.
            if (GameObject.FindGameObjectWithTag("checkChallenge").GetComponent<CheckChallenge>().GetMode() == 0)
            {
                GameObject.FindGameObjectWithTag("checkChallenge").GetComponent<CheckChallenge>().SaveTxt(1);
            }
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        // Meeting something solid ends the run, once.
        if (!isDie)
        {
            SetDie();
        }
    }
    public void SaveDiamons()
    {
        // Adds this run's gems to the stored total; for example, 20 stored plus 3 collected saves
        // 23. Without a stored total it saves just this run's count.
        if (PlayerPrefs.HasKey("Diamons1"))
        {
            int savedDiamons = PlayerPrefs.GetInt("Diamons1");
            PlayerPrefs.SetInt("Diamons1", savedDiamons + diamons);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt("Diamons1", diamons);
            PlayerPrefs.Save();
        }
    }
    public void SetPauseBongDen()
    {
        // The array is refilled by tag at death, so lights spawned during play are paused too.
        bongDen = GameObject.FindGameObjectsWithTag("bongden");
        for (int i = 0; i < bongDen.Length; i++)
        {
            bongDen[i].GetComponent<LinghtCtr>().Pause();
        }
    }
}
