/*
 * Drifts the object by speed each frame while fading its alpha, then destroys it once transparent.
 */
using UnityEngine;

public class EffectCtr : MonoBehaviour
{
	private float opac;
	public float speed;

    void Start()
    {
		opac = 1f;
	}
	
	void Update()
	{
		//徐々に消費する
		gameObject.transform.Translate(new Vector2(0, speed));
		// The fade is per frame, not time-scaled, so alpha falls from 1 to 0 in about 50 frames.
		opac = opac - 0.02f;
		gameObject.renderer.material.color = new Color(1f, 1f, 1f, opac);
		if (opac <= 0)
			Destroy (this.gameObject);
	}
}
