/*
 * Fades two groups of items in and out in turn. Start makes all five items transparent. Index 0
 * pulses item1 (two GUITexts and a renderer material), and index 1 pulses item2 (two GUITexts);
 * each group rises from alpha 0 to 1 and back at 0.01 per frame. When a group has faded out, index
 * passes to the other group. item1 needs at least three entries and item2 at least two.
 */
using UnityEngine;

public class OpacCtr : MonoBehaviour
{
    public GameObject[] item1;
    public GameObject[] item2;
    float opac;
    bool setopac;
    int index;
    // Use this for initialization
    void Start()
    {
        item1[0].guiText.color = new Color(1, 1, 1, 0);
        item1[1].renderer.material.color = new Color(1,1,1,0);
        item1[2].guiText.color = new Color(1,1,1,0);
        item2[0].guiText.color = new Color(1, 1, 1, 0);
        item2[1].guiText.color = new Color(1, 1, 1, 0);
        opac = 0;
        index = 0;
    }

    // Update is called once per frame
    void Update()
    {
        #region hop qua
        if (index == 0)
        { 
        if (!setopac)
        {
            opac += 0.01f;
            item1[0].guiText.color = new Color(1, 0, 0, opac);
            item1[1].renderer.material.color = new Color(1, 1, 1, opac);
            item1[2].guiText.color = new Color(1, 0, 0, opac);
            if (opac >= 1)
            {
              setopac = true;
            }
        }
        else
        {
            opac -= 0.01f;
                item1[0].guiText.color = new Color(1, 0, 0, opac);
                item1[1].renderer.material.color = new Color(1, 1, 1, opac);
                item1[2].guiText.color = new Color(1, 0, 0, opac);
            if (opac <= 0)
            {
                    setopac = false;
                    index = 1;
            }
            }
        }
        #endregion
        // This is not an else: on the frame index turns 1 this block also runs, so item2 starts
        // fading in that same frame, while the switch back to 0 takes effect on the next frame.
        if (index == 1)
        {
            if (!setopac)
            {
                opac += 0.01f;
                item2[0].guiText.color = new Color(1, 0, 0, opac);
                item2[1].guiText.color = new Color(1, 0, 0, opac);
                if (opac >= 1)
                {
                    setopac = true;
                }
            }
            else
            {
                opac -= 0.01f;
                item2[0].guiText.color = new Color(1, 0, 0, opac);
                item2[1].guiText.color = new Color(1, 0, 0, opac);
                if (opac <= 0)
                {
                    setopac = false;
                    index = 0;
                }
            }
        }
    }
}
