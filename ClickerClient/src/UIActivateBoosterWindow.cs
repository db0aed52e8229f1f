/*
 * Shows a temporary booster's name, description, gold price and icon, and activates it either by
 * payment or after a reward video. While open, the window follows the booster's onChangeState
 * event. That event switches between idle content and active content, which has a countdown to
 * actionDateTimeEnd. It subscribes on open, and on close it unsubscribes and drops the booster.
 */
using UnityEngine;

public class UIActivateBoosterWindow : UIAnimatedWindow
{
	public UILabel labelBoosterName;
	public UILabel labelBoosterDescription;
	public UILabel labelCost;
	public UIButton buttonWathcVideo;
	public UIButton buttonActivate;
	public UITimer timer;

	public UISprite spriteBooster;

	public GameObject contentActive;
	public GameObject contentIdle;

	private TechnologiesController.TemporaryBoosterItem booster;

	protected override void OnStart()
	{
		base.OnStart();
		EventDelegate.Add(buttonActivate.onClick, ButtonActivateBoosterClick);
		EventDelegate.Add(buttonWathcVideo.onClick, OnButtonWatchVideoClick);
	}

	public void Show(TechnologiesController.TemporaryBoosterItem booster)
	{
		// Must be assigned before Open, because OnOpenStart subscribes to this booster and reads
		// its state.
		this.booster = booster;

		labelBoosterName.text = booster.boosterTypeRecord.name;
		// The record's description is a format string whose {0} receives factorBase.
		labelBoosterDescription.text = string.Format(booster.boosterTypeRecord.description,
			booster.boosterTypeRecord.factorBase.ToStringExt());
		labelCost.text = booster.boosterTypeRecord.priceGoldBase.ToString();

		spriteBooster.spriteName = booster.boosterTypeRecord.factorTargetType ==
		                           ETechnologyFactorTargetType.carrots_per_click
			                           ? "Booster_Click"
			                           : "Booster_PerSec";

		Open();
	}

	private void ButtonActivateBoosterClick()
	{
		// The false argument marks the paid path and true marks the video path in OnWatchVideo. On
		// success only click boosters close the window; other boosters keep it open.
		if (Root.Instance.technologiesController.ActivateBooster(booster, false))
		{
			if (booster.boosterTypeRecord.factorTargetType == ETechnologyFactorTargetType.carrots_per_click)
				Close();
		}
	}

	private void OnButtonWatchVideoClick()
	{
		RewardsController.Instance.ShowRewardVideo(OnWatchVideo);
	}

	private void OnWatchVideo()
	{
		if (Root.Instance.technologiesController.ActivateBooster(booster, true))
		{
			if (booster.boosterTypeRecord.factorTargetType == ETechnologyFactorTargetType.carrots_per_click)
				Close();
		}
	}

	protected override void OnCloseStart()
	{
		// Unsubscribed and refreshed one last time while booster is still set, then cleared.
		booster.onChangeState -= OnBoosterChangeState;
		OnBoosterChangeState();

		booster = null;
		base.OnCloseStart();
	}

	protected override void OnOpenStart()
	{
		booster.onChangeState += OnBoosterChangeState;
		OnBoosterChangeState();
		base.OnOpenStart();
	}

	void OnBoosterChangeState()
	{
		NGUITools.SetActive(contentActive, booster.state == ETemporaryBoosterState.use);
		NGUITools.SetActive(contentIdle, booster.state == ETemporaryBoosterState.idle);

		if (booster.state == ETemporaryBoosterState.use)
		{
			timer.Set(booster.actionDateTimeEnd);
		}
	}
}
