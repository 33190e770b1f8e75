using UnityEngine;

public class VolumeCtr : MonoBehaviour {
	
	public GameObject Enable;
	public GameObject Disable;
	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("Volume")) {
			if (PlayerPrefs.GetInt ("Volume") == 0) {
				Disable.SetActive (true);
				Enable.SetActive (false);
			} else {
				Disable.SetActive (false);
				Enable.SetActive (true);
			}
		} else {
			Enable.SetActive (true);
			Disable.SetActive (false);
			GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().Enable();
			SaveVolume(100);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void SaveVolume(int _value){
		PlayerPrefs.SetInt ("Volume", _value);
		PlayerPrefs.Save ();
	}
	
	void OnMouseDown(){
		// The object's name picks the action; any other name does nothing.
		switch(gameObject.name){
		case "volume":
			Enable.SetActive (false);
			Disable.SetActive (true);
			// The click plays on a source of its own, so muting the sound object does not cut it.
			AudioSource.PlayClipAtPoint(GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>()._click, Camera.main.transform.position);
			GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().Disable();
			break;
			case "UnVolume":
			Enable.SetActive (true);
			Disable.SetActive (false);
			GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().Enable();
			break;
		}
	}
	
}
