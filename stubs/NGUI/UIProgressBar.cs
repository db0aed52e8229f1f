// Stand-in for NGUI: UIProgressBar, a bar filled from 0 to 1.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	float mValue;

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}
