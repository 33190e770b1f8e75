using UnityEngine;

public class DiamonCtr : MonoBehaviour {
    ParticleSystem myPraticle;
    public GameObject effect;
    public bool setDestr;
    public bool hasPlayed;
    int index;
	// Use this for initialization
	void Start () 
    {
        myPraticle = GetComponent<ParticleSystem>();
        myPraticle.Stop();
        myPraticle.Clear();
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
    public void SetContact()
    {
        PlayPratical();
    }
    void PlayPratical()
    {
        // The flag makes sure the particles and the effect play only once per gem, even on repeat
        // contacts.
        if(!hasPlayed)
        {
            myPraticle.Play();
            Effect();
            hasPlayed = true;
        }
    }
    void Effect()
    {
        // The effect spawns half a unit left of the gem.
        Instantiate(effect, new Vector2(this.transform.position.x - 0.5f, this.transform.position.y),Quaternion.identity);
    }
}
