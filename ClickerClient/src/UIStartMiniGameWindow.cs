/*
 * Shows the mini-game start window and keeps it in step with the resources controller's attempt
 * state. That state decides which play button appears, the free-attempt count and timer, the
 * unlimited-attempts offer and whether premium or simple ufo art shows. OnAttemptsChange
 * recomputes every element. It runs on start, on each open, on the controller's
 * onMiniGameAttemptsChange event and when the video button's cooldown ends. Watching a reward
 * video adds free attempts and hides the video button for five minutes, and OnUpdateTick brings it
 * back.
 */
using System;
using static ClickerClient.MainBase;
using UnityEngine;

public class UIStartMiniGameWindow : UIAnimatedWindow
{
    public UIButton buttonActive;
    public UIButton buttonInactive;
    public UIButton buttonWatchVideo;
    public UIButton buttonBuyUnlimitedAttempts;
    public UITimer timerNextFreeAttempt;
    public UILabel labelFreeAttempts;
    public UILabel labelRabbitsFactor;
    
    public GameObject[] premiumUfo;
    public GameObject[] simpleUfo;

    private float nextFreeAttemptButtonShowTimer;
    private bool isShowButtonWatchVideo;

    protected override void OnStart()
    {
        base.OnStart();
        isShowButtonWatchVideo = true;
        // Subscribed here and removed in OnDestroy, so the controller stops calling back into a
        // destroyed window.
        Root.Instance.resourcesController.onMiniGameAttemptsChange += OnAttemptsChange;
        OnAttemptsChange();
        EventDelegate.Add(buttonWatchVideo.onClick, OnButtonWatchVideoClick);
        EventDelegate.Add(buttonActive.onClick, OnButtonActiveClick);
        EventDelegate.Add(buttonInactive.onClick, OnButtonInactiveClick);
        EventDelegate.Add(buttonBuyUnlimitedAttempts.onClick, OnButtonBuyUnlimitedAttemptsClick);
    }

    protected override void OnOpenStart()
    {
        base.OnOpenStart();
        OnAttemptsChange();
        // Truncate drops the fraction before formatting, so an exchange value of 2.7 shows as x2.
        labelRabbitsFactor.text = "x" + Math.Truncate(Root.Instance.resourcesController.MiniGameRabbitExchangeValue).ToStringExt();
    }

    private void OnAttemptsChange()
    {
        timerNextFreeAttempt.SetActive(Root.Instance.resourcesController.miniGameFreeAttemptDt != null);
        if (Root.Instance.resourcesController.miniGameFreeAttemptDt != null)
        {
            timerNextFreeAttempt.Set(Root.Instance.resourcesController.miniGameFreeAttemptDt.Value);
        }

        NGUITools.SetActive(buttonActive.gameObject, Root.Instance.resourcesController.IsMiniGameAvailable());
        NGUITools.SetActive(buttonInactive.gameObject, !Root.Instance.resourcesController.IsMiniGameAvailable());
        NGUITools.SetActive(buttonBuyUnlimitedAttempts.gameObject, !Root.Instance.resourcesController.MiniGameAttemptsInfinity);
        // The video button needs finite attempts, none left and no running cooldown; with 0
        // attempts right after a video it stays hidden until OnUpdateTick clears the cooldown.
        NGUITools.SetActive(buttonWatchVideo.gameObject,
            isShowButtonWatchVideo &&
            !Root.Instance.resourcesController.MiniGameAttemptsInfinity &&
            Root.Instance.resourcesController.MiniGameAttemptsCount == 0);
        labelFreeAttempts.text = Root.Instance.resourcesController.MiniGameAttemptsCount.ToString();

        foreach (var ufo in premiumUfo)
        {
            NGUITools.SetActive(ufo, Root.Instance.resourcesController.MiniGameAttemptsInfinity);
        }

        foreach (var ufo in simpleUfo)
        {
            NGUITools.SetActive(ufo, !Root.Instance.resourcesController.MiniGameAttemptsInfinity);
        }
    }

    void OnButtonWatchVideoClick()
    {
        RewardsController.Instance.ShowRewardVideo(OnRewardVideoComplete);
    }

    void OnRewardVideoComplete()
    {
        // The flag is cleared before AddFreeAttempts, so any refresh that follows already treats
        // the button as hidden.
        nextFreeAttemptButtonShowTimer = Time.time +
                                         (float) TimeSpan.FromMinutes(5).TotalSeconds; // таймер на повтороное появление кнопки просмотра видеорекламы
        isShowButtonWatchVideo = false;
        Root.Instance.resourcesController.AddFreeAttempts();
    }

    void OnButtonActiveClick()
    {
        GameGUI.Instance.SwithToGame(GameState.mini_game, true);
        Close();
    }

    void OnButtonInactiveClick()
    {
    }

    void OnButtonBuyUnlimitedAttemptsClick()
    {
        GameGUI.Instance.miniGameBuyPremiumWindow.Open();
    }

    protected override void OnUpdateTick()
    {
        base.OnUpdateTick();
        // The flag check makes this refresh run once when the cooldown passes rather than every
        // tick; before any video the flag is true, so the branch is skipped.
        if (Time.time > nextFreeAttemptButtonShowTimer && !isShowButtonWatchVideo)
        {
            isShowButtonWatchVideo = true;
            OnAttemptsChange();
        }
    }

    void OnDestroy()
    {
        Root.Instance.resourcesController.onMiniGameAttemptsChange -= OnAttemptsChange;
    }
}
