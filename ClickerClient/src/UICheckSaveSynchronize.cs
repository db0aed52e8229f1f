/*
 * While a save choice is pending, checks every 2 seconds and opens the synchronization window when
 * the main game is shown, the camera is at its main place and no window is open. It disables
 * itself once no choice is needed, and onNeedSelectSave re-enables it.
 */
using UnityEngine;

public class UICheckSaveSynchronize : MonoBehaviour
{
	private float timer;
	// Use this for initialization
	void Start ()
	{
		Root.Instance.serverSaveInfo.onNeedSelectSave += OnNeedSelectSave;
		OnNeedSelectSave();
	}

	private void OnNeedSelectSave()
	{
		enabled = true;

		Check();
	}

	private void Check()
	{
		timer = Time.time + 2;
		if (!Root.Instance.serverSaveInfo.isNeedToSelectSave)
		{
			enabled = false;
			return;
		}

		if (GameGUI.GameState == GameState.main_game && GameControl.IsCameraAtMainPlace && UIWindowBase.openWindows.Count == 0)
		{
			GameGUI.Instance.synchronizationWindow.Show();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (timer <= Time.time)
		{
			Check();
		}
	}

	void OnDestroy()
	{
		Root.Instance.serverSaveInfo.onNeedSelectSave -= OnNeedSelectSave;
	}
}
