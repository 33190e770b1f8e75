using UnityEngine;

public class ActiveLinght : MonoBehaviour {
    public GameObject[] linght;
    int index;
    GameObject temp;
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
        
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag=="ActiveLinght")
        {
            GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundCtr>().PlaySound(soundStates.light);
            // The int overload leaves out the end, so the index is always below the length.
            index = Random.RandomRange(0, linght.Length);
            temp =Instantiate(linght[index], this.transform.position, Quaternion.identity) as GameObject;
            // The light is parented to this object so it moves along with it.
            temp.transform.SetParent(this.gameObject.transform);
            GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().AddScore();
        }
    }
}
