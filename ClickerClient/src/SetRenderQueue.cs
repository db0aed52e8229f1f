/*
 * Gives this renderer a private copy of its shared material with renderQueue set, and destroys
 * that copy in OnDestroy.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	private Material mMat;
	public int renderQueue = 3000;
	// Use this for initialization
	void Start ()
	{
		Renderer ren = GetComponent<Renderer>();
		if (ren != null)
		{
			mMat = new Material(ren.sharedMaterial);
			mMat.renderQueue = renderQueue;
			ren.material = mMat;
		}
	}
	
	void OnDestroy()
	{
		if (mMat != null)
		{
			Destroy(mMat);
		}
	}
}
