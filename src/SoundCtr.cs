/*
 * Keeps one persistent sound object that plays the game's effect clips and stores an on/off volume
 * under the PlayerPrefs key "Volume". Awake keeps the first instance across scene loads and
 * destroys later copies, then Start restores the saved setting.
 */
using UnityEngine;

public class SoundCtr : MonoBehaviour {
	
	public AudioClip _click;
	public AudioClip _jump;
	public AudioClip _diamon;
	public AudioClip _light;
	public AudioClip _lose;
	
	private static SoundCtr _sound;
	
	// Use this for initialization
	void Start () {
		LoadVolume ();
	}
	
	void Awake(){
		// A copy made by a reloaded scene is removed at once, so effects never play twice.
		if(_sound){
			DestroyImmediate(this.gameObject);
			return;
		}
		_sound = this;
		DontDestroyOnLoad (this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each state plays its clip on the same source, layered over any sound already playing.
	/// </summary>
	public void PlaySound(soundStates _state){
		switch(_state){
		case soundStates.click:
			audio.PlayOneShot(_click);
			break;
		case soundStates.jump:
			audio.PlayOneShot(_jump);
			break;
		case soundStates.diamon:
			audio.PlayOneShot(_diamon);
			break;
		case soundStates.light:
			audio.PlayOneShot(_light);
			break;
		case soundStates.lose:
			audio.PlayOneShot(_lose);
			break;
		}
	}
	
	public void Disable(){
		audio.volume = 0;
		SaveVolume (0);
	}

	public void Enable(){
		audio.volume = 100;
		SaveVolume (100);
	}
	
	void SaveVolume(int _value){
		PlayerPrefs.SetInt ("Volume", _value);
		PlayerPrefs.Save ();
	}
	
	void LoadVolume(){
		if(PlayerPrefs.HasKey ("Volume")){
		// A missing key or any positive saved value counts as on.
		if (PlayerPrefs.GetInt ("Volume")>0)
			audio.volume = 100;
		else
			audio.volume = 0;
		}else
			audio.volume =100;
	}


}
public enum soundStates
{
	click=0,
	jump=1,
	diamon=2,
	light=3,
	lose=4
}
