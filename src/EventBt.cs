using UnityEngine;

public class EventBt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Returns to the main game scene.
    /// </summary>
    public void ButtonBack()
    {
        Application.LoadLevel("InGame");
    }
}
