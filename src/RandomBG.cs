using UnityEngine;

public class RandomBG : MonoBehaviour {
    public Material[] _materials;
    
    int index;
    // Use this for initialization
	void Start () {
        this.gameObject.GetComponent<Renderer>().material=_materials[0];
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void ChangeBG()
    {
        // Index 0 is shown at start, so changes use 1 to 5 and then wrap; _materials needs at
        // least 6 entries.
        this.index += 1;
        this.gameObject.GetComponent<Renderer>().material = _materials[index];
        if(index==5)
        {
            index = 0;
        }
    }
}
