using UnityEngine;

public class FontCtr : MonoBehaviour {

	// Use this for initialization
    public int abs;
	void Start () 
    {
        // Font size scales with screen width, so a larger abs gives smaller text; abs must not be
        // zero.
        this.gameObject.guiText.fontSize = Screen.width / abs;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
