using System;
using UnityEngine;

/// <summary>
/// One booster slot. It shows the timer while the booster is in use or recoils. While it recoils a
/// tap makes it the carrot target and opens the reload window; otherwise the activate window.
/// </summary>
public class UIBoosterItem : MonoBehaviour
{
	public UITimer timer;
	public GameObject contentActive;
	public GameObject contentRecoil;

	private TechnologiesController.TemporaryBoosterItem booster;
	private bool isRecoilShown;

	private bool IsRecoil
	{
		get { return booster.state == ETemporaryBoosterState.idle && booster.actionDateTimeEnd > DateTime.UtcNow; }
	}

	public void Set(TechnologiesController.TemporaryBoosterItem booster, Transform target)
	{
		if (this.booster != null)
		{
			this.booster.onChangeState -= OnBoosterChangeState;
		}

		this.booster = booster;
		booster.onChangeState += OnBoosterChangeState;
		OnBoosterChangeState();
	}

	void OnBoosterChangeState()
	{
		bool isUse = booster.state == ETemporaryBoosterState.use;
		isRecoilShown = IsRecoil;

		NGUITools.SetActive(contentActive, isUse);
		NGUITools.SetActive(contentRecoil, isRecoilShown);
		timer.SetActive(isUse || isRecoilShown);
		timer.Set(booster.actionDateTimeEnd);
	}

	void Update()
	{
		// The recoil ends with time, which raises no state change.
		if (booster != null && isRecoilShown != IsRecoil)
		{
			OnBoosterChangeState();
		}
	}

	void OnClick()
	{
		if (booster == null)
		{
			return;
		}

		if (IsRecoil)
		{
			// A recoiling booster also becomes the carrot target; a full charge ends its recoil.
			Root.Instance.technologiesController.targetTemporaryBooster = booster;
			Root.Instance.resourcesController.resourcesTarget = ResourcesController.EResourcesTarget.temporary_booster;
			GameGUI.Instance.reloadBoosterWindow.Show(booster);
		}
		else
		{
			GameGUI.Instance.boosterWindow.Show(booster);
		}
	}

	void OnDestroy()
	{
		if (booster != null)
		{
			booster.onChangeState -= OnBoosterChangeState;
		}
	}
}
