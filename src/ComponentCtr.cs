using UnityEngine;

public class ComponentCtr : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Once an object scrolls past x of -6 it is destroyed, so spawned pieces do not pile up.
        if (this.gameObject.transform.position.x < -6)
        {
            Destroy(this.gameObject);
        }
    }
}
