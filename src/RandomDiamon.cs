using UnityEngine;

public class RandomDiamon : MonoBehaviour {
    public GameObject[] diamon;
    int index;
    public GameObject _diamon;
    public float delayTime;
    public float lastTime;
    bool hasDiamon;
	// Use this for initialization
	void Start () {
	    lastTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        // One gem spawns one second after start, and only once per instance.
        if (Time.time - lastTime >= 1 && !hasDiamon)
        {
            Instant();
            hasDiamon = true;
        }
	}
    public void Instant()
    {
        // The int upper bound is excluded, so any prefab in diamon can be chosen.
        index = Random.Range(0, diamon.Length);
        _diamon = (GameObject)Instantiate(diamon[index], this.transform.position, Quaternion.identity);
        _diamon.transform.SetParent(this.gameObject.transform);
        // Resetting the local scale cancels out the parent's scale.
        _diamon.transform.localScale = new Vector2(1, 1);
    }
}
