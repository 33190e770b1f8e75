using UnityEngine;

public class soundSet : MonoBehaviour {
	public AudioClip setgiat;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// One-shot playback overlaps any sound already playing on the AudioSource.
	/// </summary>
	public void Sound()
	{
		audio.PlayOneShot(setgiat);
	}
}
