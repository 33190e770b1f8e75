/*
 * Shows the saved gem total from "Diamons1" in this object's GUIText at start, using 0 when the
 * key is missing and padding to two digits, so 5 shows "05" and 12 shows "12".
 */
using UnityEngine;

public class NumberDiamon : MonoBehaviour {
    private int numberDiamons;
	// Use this for initialization
	void Start () {
        if(PlayerPrefs.HasKey("Diamons1"))
        {
            numberDiamons = PlayerPrefs.GetInt("Diamons1");
        }
        else
        {
            numberDiamons = 0;
        }
        if(numberDiamons<=9)
        {
            this.gameObject.guiText.text = "0" + numberDiamons.ToString();
        }
        else if (numberDiamons>=10)
        {
            this.gameObject.guiText.text = numberDiamons.ToString();
        }

	}
	
	// Update is called once per frame
	void Update () {
	}
}
