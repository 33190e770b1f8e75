/*
 * Runs one round of play and its scores. Start freezes the player as kinematic, stops the start
 * line and shows the best score. The first SetJump call opens the round, and any SetJump call made
 * in a frame where the mouse button went down makes the player jump. AddScore counts points from
 * collected lights and every 15 points switches background, material and score colour.
 * setGameOver, called by PlayerControl about a second after death, stores the score, updates the
 * best and brings back the start screen reading GAME OVER.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
    bool start;
    public GameObject score;
    public GameObject bongden;
    public GameObject buttonPlay;
    int _score;
    int _bestScore;

    public GameObject LineStart;
    public GameObject taptojump;
    public Material _material;

    public Material[] material;
    public GameObject StartScreen;
    public GameObject bestScore;
    public Color[] color;
    public GameObject gameOver;
    int index;
    
    // Use this for initialization
    void Start () 
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>().isKinematic = true;
        LineStart.GetComponent<LineStart>().Pause();
        score.SetActive(false);
        bongden.SetActive(false);
        gameOver.SetActive(false);
        ShowBestScore();
	}
	
	// Update is called once per frame
	void Update ()
    {
        
 	}
    public void SetJump()
    {
        if(!start)
        {
            score.SetActive(true);
            start = true;
            StartScreen.SetActive(false);
            LineStart.GetComponent<LineStart>().Play();
            bongden.SetActive(true);
        }
        // This is not an else: on the opening call start has just been set, so the same click can
        // also make the first jump.
        if(start)
        {
            if (Input.GetMouseButtonDown(0))
            {
                
                GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>().Jump();
                GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>().start = true;
                GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>().isKinematic = false;
                print("nhay");
            }
        }
    }
    public void AddScore()
    {
        _score += 1;
        
        // Scores below 10 get a leading zero, so 7 shows as "07".
        if (_score <= 9)
        {
            score.GetComponent<GUIText>().text = "0" + _score.ToString();
        }
        else if(_score >= 10)
        {
            score.GetComponent<GUIText>().text = _score.ToString();
        }
        // At 15, 30, 45 and 60 this takes entries 0, 1, 2 and 3 of material and color, then index
        // wraps to 0, so both arrays need at least four entries.
        if(_score % 15==0 && _score !=0)
        {
            GameObject.FindGameObjectWithTag("BackGround").GetComponent<RandomBG>().ChangeBG();
            _material = material[index];
            score.guiText.color = color[index];
            index++;
            if(index==4)
            {
                index = 0;
            }
        }
    }
    public void setGameOver()
    {
        // SaveScore must run first, because BestScore compares against the stored "Score".
        SaveScore();
        BestScore();
        score.SetActive(false);
        gameOver.SetActive(true);
        StartScreen.SetActive(true);
        taptojump.GetComponent<GUIText>().text = "GAME OVER";
        buttonPlay.GetComponent<BoxCollider2D>().enabled=false;
        ShowBestScore();
    }
    public void SaveScore()
    {
        PlayerPrefs.SetInt("Score", _score);
        PlayerPrefs.Save();
    }
    public void BestScore()
    {
        if(PlayerPrefs.HasKey("BestScore"))
        {

            _bestScore = PlayerPrefs.GetInt("BestScore");
            // The best only moves up; for example, a stored best of 12 and a score of 9 leave 12.
            if (PlayerPrefs.HasKey("Score") && _bestScore < PlayerPrefs.GetInt("Score"))
            {
                _bestScore = PlayerPrefs.GetInt("Score");
                PlayerPrefs.SetInt("BestScore", _bestScore);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // On the first game over no best exists yet, so this run's score is the best.
            _bestScore = PlayerPrefs.GetInt("Score");
            PlayerPrefs.SetInt("BestScore", _bestScore);
            PlayerPrefs.Save();  
        }
    }
   public void ShowBestScore()
    {
        if(PlayerPrefs.HasKey("BestScore"))
        {
            // Uses the same two-digit padding as the live score, and shows "00" when no best
            // exists.
            if (PlayerPrefs.GetInt("BestScore") <= 9)
            {
                bestScore.guiText.text = "0" + PlayerPrefs.GetInt("BestScore").ToString();
            }
            else if (PlayerPrefs.GetInt("BestScore") >= 10)
            {
                bestScore.guiText.text = PlayerPrefs.GetInt("BestScore").ToString();
            }
        }
        else
        {
            bestScore.guiText.text = "00";
        }
    }
}
