/*
 * Shows or hides the shared level-up slider according to the resources controller's new-level
 * flag, and reacts to clicks on this location object. Clicks either advance the level or open the
 * main-button swipe panel.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LocationLevelUpItem: MonoBehaviour, IPointerClickHandler
{
	public UISlider sliderForLevelUp;
	public Vector2 dimentionForUI;
	
	private GameLocation gameLocation;

	#region Monobehaviour
	void Start ()
	{
		gameLocation = GetComponentInParent<GameLocation> ();
		
		Root.Instance.resourcesController.onOneOfCarrotValueAchieved += OnChangeResourceTarget;
		Root.Instance.resourcesController.onLocationLevelUp += OnChangeResourceTarget;

		// The events fire only on changes, so the current state is applied once at start.
		OnChangeResourceTarget ();

		GameGUI.Instance.sliderForLevelUp.SetLocationObject (transform, dimentionForUI);
	}
	#endregion

	#region IPointerClickHandler implementation
	void IPointerClickHandler.OnPointerClick (PointerEventData eventData)
	{
		if (!GameControl.IsCanClickOnObjects)
		{
			return;
		}

		// A pending level-up takes priority over opening the swipe panel.
		if (Root.Instance.resourcesController.isNewLocationLevelAchieved)
		{
			Root.Instance.resourcesController.SwitchToNextLevel ();
		}
		else if (Root.Instance.resourcesController.resourcesTarget == ResourcesController.EResourcesTarget.rabbits)
		{
			GameGUI.Instance.moveControlsPanel.swipePanel.ShowForMainButton (true);
		}
	}
	#endregion

	private void OnChangeResourceTarget ()
	{
		// A single GUI-wide slider is toggled, not a per-location one.
		NGUITools.SetActive (GameGUI.Instance.sliderForLevelUp.gameObject, Root.Instance.resourcesController.isNewLocationLevelAchieved);
	}

	#region MonoBehaviour
	private void OnEnable ()
	{
		OnChangeResourceTarget ();
	}
	
	/// <summary>
	/// Unsubscribes so the controller stops calling this handler after the object is destroyed.
	/// </summary>
	private void OnDestroy ()
	{
		Root.Instance.resourcesController.onLocationLevelUp -= OnChangeResourceTarget;
		Root.Instance.resourcesController.onOneOfCarrotValueAchieved -= OnChangeResourceTarget;
	}
	#endregion
}
