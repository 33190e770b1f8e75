/*
 * Shows the gem total on the circle selection screen and keeps its text and image pulsing. Update
 * lowers a shared alpha by 0.01 per frame until it reaches 0, then raises it back to 1, about 100
 * frames each way. The text stays red and the image white; only their alpha changes.
 */
using UnityEngine;
using UnityEngine.UI;
public class OpacChoseCircle : MonoBehaviour {
    public GameObject img;
    public GameObject txt;
    private bool isOpac;
    private int numberDiamons;
    float opac = 1;
    void Start()
    {
        // The gem count is kept under "Diamons1" by the shop and the player.
        if(PlayerPrefs.HasKey("Diamons1"))
        {
            numberDiamons = PlayerPrefs.GetInt("Diamons1");
        }
        // Without the key, numberDiamons stays 0 and shows "00"; values below 10 get a leading
        // zero.
        if (numberDiamons <= 9)
        {
            txt.GetComponent<Text>().text = "0" + numberDiamons.ToString();
        }
        else if (numberDiamons >= 10)
        {
            txt.GetComponent<Text>().text = numberDiamons.ToString();
        }
       
    }
	// Update is called once per frame
	void Update () {
        if (!isOpac)
        {
            opac -= 0.01f;
            txt.GetComponent<Text>().color = new Color(1f, 0,0,opac);
            img.GetComponent<Image>().color = new Color(1f, 1, 1, opac);
            if(opac<=0)
            {
                isOpac = true;
            }
        }
        else if(isOpac)
        {
            opac += 0.01f;
            txt.GetComponent<Text>().color = new Color(1f, 0, 0, opac);
            img.GetComponent<Image>().color = new Color(1f, 1, 1, opac);
            if (opac >= 1)
            {
                isOpac = false;
            }
        }
	}
}
