/*
 * In the editor or debug builds only, shows how many frames ran in each interval of about one
 * second, resetting the count at every label update.
 */
using UnityEngine;

public class UIFpsCounter : MonoBehaviour
{
	public UILabel labelFpsCount;
	
	float timer = 0;

	private int fps = 0;

	void Awake()
	{
		timer = Time.time;
	}

	void Start()
	{
		NGUITools.SetActive(gameObject, Application.isEditor || Debug.isDebugBuild);
	}

	// Update is called once per frame
	void Update ()
	{
		if (Time.time >= timer)
		{
			labelFpsCount.text = fps.ToString();
			fps = 0;
			timer = Time.time + 1.0f;
		}

		fps++;
	}
}
