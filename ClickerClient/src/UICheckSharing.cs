/*
 * Offers to share a newly reached location level or rabbit mutation level. The level events only
 * re-enable the component, and Update then checks each time its 2 second timer passes. Later
 * checks wait while the main game is busy. An unshared level is recorded and its sharing window
 * opened, then the component disables itself.
 */
using UnityEngine;

public class UICheckSharing : MonoBehaviour
{
	private float timer;
	private bool firstCheck = false;

	void Check()
	{
		timer = Time.time + 2;
		if (GameGUI.GameState != GameState.main_game || UIWindowBase.openWindows.Count  > 0 || !GameControl.IsCameraAtMainPlace)
		{
			if (!firstCheck)
				return;
		}
		
		if (!Root.Instance.additionalValues.IsLocationLevelShared(Root.Instance.resourcesController.currentLocationLevel))
		{
			Root.Instance.additionalValues.SetSharedLocationLevel(Root.Instance.resourcesController.currentLocationLevel);
			if (!firstCheck)
				GameGUI.Instance.sharingWindow.Open(SharingWindowType.new_level, Root.Instance.resourcesController.currentLocationLevel);
		}
		
		if (!Root.Instance.additionalValues.IsMutationLevelShared(Root.Instance.technologiesController.currentRabbitMutationLevel))
		{
			Root.Instance.additionalValues.SetSharedMutationLevel(Root.Instance.technologiesController.currentRabbitMutationLevel);
			if (!firstCheck)
				GameGUI.Instance.sharingWindow.Open(SharingWindowType.new_mutation, Root.Instance.technologiesController.currentRabbitMutationLevel);
		}
		
		firstCheck = false;
		enabled = false;
	}

	void Start()
	{
		Root.Instance.resourcesController.onLocationLevelUp += OnChangeSharingConditions;
		Root.Instance.technologiesController.onMutationUpgrade += OnChangeSharingConditions;
		// The startup check runs even when busy and records the current levels without opening a
		// window, so levels held at launch are never offered.
		firstCheck = true;
		Check();
	}

	void OnChangeSharingConditions()
	{
		enabled = true;
	}

	void Update ()
	{
		if (Time.time < timer)
			return;
		
		Check();
	}

	void OnDestroy()
	{
		Root.Instance.resourcesController.onLocationLevelUp -= OnChangeSharingConditions;
		Root.Instance.technologiesController.onMutationUpgrade -= OnChangeSharingConditions;
	}
}
