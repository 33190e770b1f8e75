/*
 * Spawns the next obstacle line where the previous one ended. RespawnLine, called by EndStick when
 * a "Poin" collider reaches a stick end, instantiates one of three prefabs at that position.
 * SetScale then may flip a stick vertically, setting localScale y to -1 or 1 on the object found
 * by tag stick1, stick2 or stick3.
 */
using UnityEngine;

public class LineManager : MonoBehaviour {
    public GameObject Line1;
    public GameObject Line2;
    public GameObject line3;
    int dir;
    int index;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
    public void RespawnLine(Vector2 pos)
    {
        // The upper bound of the int Random.Range is excluded, so this gives 1, 2 or 3.
        index = Random.Range(1,4);
        if(index==1)
        {
            Instantiate(Line1, pos, Quaternion.identity);
        }
        else if(index==2)
        {
            Instantiate(Line2, pos, Quaternion.identity);
        }
        else if(index==3)
        {
            Instantiate(line3, pos, Quaternion.identity);
        }
        SetScale();
    }
    void SetScale()
    {
        // 0 or 1: stick1 and stick2 are set upright or flipped.
        dir = Random.Range(0, 2);
        // Only the tag matching the spawned prefab is touched: index 1 uses stick1 and index 2
        // uses stick2.
        if(index==1)
        {
            if (dir == 1)
            {
                GameObject.FindGameObjectWithTag("stick1").GetComponent<Transform>().localScale = new Vector2(1, -1);
            }
            else if (dir == 0)
            {
                GameObject.FindGameObjectWithTag("stick1").GetComponent<Transform>().localScale = new Vector2(1, 1);
            }
        }
            
        if(index==2)
        {
            if (dir == 1)
            {
                GameObject.FindGameObjectWithTag("stick2").GetComponent<Transform>().localScale = new Vector2(1, -1);
            }
            else if (dir == 0)
            {
                GameObject.FindGameObjectWithTag("stick2").GetComponent<Transform>().localScale = new Vector2(1, 1);
            }
        }

        dir = Random.Range(0, 2);
            // dir is rolled again, and the else pairs with the inner if, so the whole flip applies
            // only when index is 3.
            if(index==3)
        if (dir == 1)
        {
            GameObject.FindGameObjectWithTag("stick3").GetComponent<Transform>().localScale = new Vector2(1, -1);
        }
        else if (dir == 0)
        {
            GameObject.FindGameObjectWithTag("stick3").GetComponent<Transform>().localScale = new Vector2(1, 1);
        }
    }
}
