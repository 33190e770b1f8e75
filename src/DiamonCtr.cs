/*
 * Drives a gem's pickup effect: Start stops and clears its particle system, and SetContact, called
 * by PlayerControl on touch, plays the particles and spawns the effect prefab 0.5 units to the
 * left.
 */
using UnityEngine;

public class DiamonCtr : MonoBehaviour {
    ParticleSystem myParticle;
    public GameObject effect;
    public bool setDestr;
    public bool hasPlayed;
    int index;
	// Use this for initialization
	void Start () 
    {
        myParticle = GetComponent<ParticleSystem>();
        myParticle.Stop();
        myParticle.Clear();
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
    public void SetContact()
    {
        PlayParticle();
    }
    void PlayParticle()
    {
        // hasPlayed keeps repeat contacts from replaying or spawning more effects.
        if(!hasPlayed)
        {
            myParticle.Play();
            Effect();
            hasPlayed = true;
        }
    }
    void Effect()
    {
        Instantiate(effect, new Vector2(this.transform.position.x - 0.5f, this.transform.position.y),Quaternion.identity);
    }
}
