using UnityEngine;

public class RespawnLinght : MonoBehaviour {
    public GameObject linght;
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void Respawn(Vector2 _pos)
    {
        // The next light is spawned where the last one was triggered.
        Instantiate(linght, _pos, Quaternion.identity);
    }
}
