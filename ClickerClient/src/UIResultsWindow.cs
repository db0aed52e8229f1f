/*
 * Shows and credits a minigame's results. On open, the rabbits and gold carrots earned are added
 * to resources and saved at once, and the labels reset to zero. When the open animation ends, the
 * labels move to the results. One rewarded video can credit the same amounts again, after which
 * the shown values are doubled.
 */
using System;
public class UIResultsWindow : UIAnimatedWindow
{
	public UIDynamicText labelRabbitsCount;
	public UIDynamicText labelCarrotsCount;
	public UIDynamicText labelDistance;

	public UIButton buttonDoubleResult;
	public UIButton buttonNewGame;
	public UIButton buttonClose;

    private bool canDoubleResult;
	#region implemented abstract members of UIAnimatedWindow
	protected override void OnStart ()
	{
		base.OnStart ();

		EventDelegate.Add(buttonDoubleResult.onClick,OnDoubleButtonClick);
		EventDelegate.Add(buttonNewGame.onClick,OnButtonNewGame);
		EventDelegate.Add(buttonClose.onClick,OnExitButtonClick);
	}

	protected override void OnOpenStart ()
	{
		base.OnOpenStart ();
		AddResources ();

        // Doubling is offered only if something was earned, and the flag also blocks a second
        // doubling.
        canDoubleResult = (MiniGameController.Instance.goldCarrotsAdded > 0 || MiniGameController.Instance.rabbitsAdded > 0);

		labelCarrotsCount.Set (0,true,true);
		labelRabbitsCount.Set (0,true,true);
		labelDistance.Set (0,true,true);
    }

	protected override void OnOpenEnd ()
	{
		base.OnOpenEnd ();
		SetValues ();
	}
	#endregion

	void SetValues(bool isFromZeroText=true)
	{
		labelCarrotsCount.Set (MiniGameController.Instance.goldCarrotsAdded,isFromZeroText,false);
		// The rabbit count is shown without its fractional part.
		labelRabbitsCount.Set (Math.Truncate(MiniGameController.Instance.rabbitsAdded),isFromZeroText,false);
		labelDistance.Set (MiniGameController.Instance.steps,isFromZeroText,false);
        NGUITools.SetActive(buttonDoubleResult.gameObject, canDoubleResult);
	}

	void AddResources()
	{
		Root.Instance.resourcesController.IncOrDecRabbitsValue (MiniGameController.Instance.rabbitsAdded);
		Root.Instance.resourcesController.Gold += MiniGameController.Instance.goldCarrotsAdded;
        Root.SaveData(false);
    }

	void OnDoubleButtonClick()
	{
        RewardsController.Instance.ShowRewardVideo(OnRewardVideoComplete);
	}

	void OnRewardVideoComplete()
	{
        // Guards against a video completing after doubling has already been used.
        if (!canDoubleResult)
        {
            return;
        }

		// The current amounts are credited a second time before being doubled, so the total gain
		// doubles. For example, 10 rabbits credited on open plus 10 here, and the label then shows
		// 20.
		AddResources();
		MiniGameController.Instance.rabbitsAdded *= 2;
		MiniGameController.Instance.goldCarrotsAdded *= 2;

        canDoubleResult = false;

        SetValues (false);
        AudioController.PlayUISound(AudioController.SoundList.minigameGoldCarrotTaken, 0.8f, true, true, EClipType.none);
    }

	void OnExitButtonClick()
	{
        Close();
        GameGUI.Instance.SwithToGame(GameState.main_game);
    }

	void OnButtonNewGame()
	{
		// Starts another run at once when one is available; otherwise opens the start window.
		if(Root.Instance.resourcesController.IsMiniGameAvailable())
		{
            GameGUI.Instance.SwithToGame(GameState.mini_game);
        }
		else
		{
			GameGUI.Instance.startMiniGameWindow.Open();
		}
    }

    void CheckDoubleButton()
    {
        NGUITools.SetActive(buttonDoubleResult.gameObject, canDoubleResult);
    }
}
