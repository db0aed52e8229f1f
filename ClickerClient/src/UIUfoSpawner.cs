/*
 * Sends a pooled UFO between two edge points every 20 to 60 seconds, choosing the direction at
 * random. While a window is open or the main game is not shown, the countdown is paused by pushing
 * the spawn time forward by each frame's delta. A spawn that is due also waits for the camera to
 * be at its main place.
 */
using UnityEngine;

public class UIUfoSpawner : MonoBehaviour
{
	public Transform transform1;
	public Transform transform2;
	public GameObject ufoPrefab;

	private float nextTimeSpawn;

	// Use this for initialization
	void Start ()
	{
		ScreenUtils.Instance.onScreenResolutionChange += OnScreenResolutionChange;
		SetNextTimeSpawn();
	}

	void OnScreenResolutionChange()
	{
		// Moves both points just past the screen edge on their own side: staticHeight 640 and
		// AspectRatio 1.5 give 1160, so x = -300 becomes -1160.
		var distance = ScreenUtils.Instance.staticHeight * ScreenUtils.Instance.AspectRatio + 200;
		var pos = transform1.localPosition;
		pos.x = distance * Mathf.Sign(pos.x);
		transform1.localPosition = pos;

		var pos2 = transform2.localPosition;
		pos2.x = distance * Mathf.Sign(pos2.x);
		transform2.localPosition = pos2;
	}

	void Spawn()
	{
		SetNextTimeSpawn();

		bool isNew;
		UfoUnit ufo = Pool.GetObject(Pool.EPoolObject.ufo, 0, gameObject, ufoPrefab, out isNew).GetComponent <UfoUnit>();
		var fromFirst = Random.Range(0, 2) == 0;
		ufo.Init(fromFirst ? transform1 : transform2, fromFirst ? transform2 : transform1);
	}

	// Update is called once per frame
	void Update ()
	{
		if (UIWindowBase.openWindows.Count > 0 || GameGUI.GameState != GameState.main_game)
		{
			nextTimeSpawn += Time.deltaTime;
		}

		if (nextTimeSpawn <= Time.time && GameControl.IsCameraAtMainPlace)
		{
			Spawn();
		}
	}

	void SetNextTimeSpawn()
	{
		nextTimeSpawn = Time.time + Random.Range(20.0f, 60.0f);
	}
}
