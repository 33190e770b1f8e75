/*
 * Makes a menu item open a scene on click. It plays the click sound and picks the scene by this
 * object's name: "challenges" goes to Challenges and "ChangeCircle" to ChoseCircle; any other name
 * only plays the sound.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown()
    {
        GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().PlaySound(soundStates.click);
        switch (this.gameObject.name)
        {

            case "challenges":
                {
                    Application.LoadLevel("Challenges");
                    break;
                }
            case "ChangeCircle":
                {
                    Application.LoadLevel("ChoseCircle");
                    break;
                }
        }
    }
}
