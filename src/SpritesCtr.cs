/*
 * Shows the chosen circle skin and flashes it after death. Start takes the index stored under
 * "Circle" by the shop, 0 when missing, and that index must lie inside circleSprites. Once
 * PlayerControl sets die, Update moves green, blue and alpha together from 1 down to 0.4 and back
 * at 0.01 per frame, so the sprite pulses between white and a faded red.
 */
using UnityEngine;

public class SpritesCtr : MonoBehaviour {
	// Use this for initialization
    public bool die;
    float opac;
    bool unopac;
    public Sprite[] circleSprites;
    int numberCircle;
	void Start () {
        opac = 1;
        if (!PlayerPrefs.HasKey("Circle"))
        {
            numberCircle = 0;
        }
        else
        {
            numberCircle = PlayerPrefs.GetInt("Circle");
        }
        this.gameObject.GetComponent<SpriteRenderer>().sprite = circleSprites[numberCircle];
	}
	
	// Update is called once per frame
	void Update () {
        if (die)
        {
            if (!unopac)
            {
                opac -= 0.01f;
                this.gameObject.renderer.material.color = new Color(1, opac, opac,opac);
                if(opac<=0.4f)
                {
                    unopac = true;
                }
            }
            else
            {
                opac += 0.01f;
                this.gameObject.renderer.material.color = new Color(1, opac, opac,opac);
                if (opac >= 1)
                {
                    unopac = false;
                }
            }
        }
	}
}
