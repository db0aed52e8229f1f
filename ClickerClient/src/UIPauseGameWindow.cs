/*
 * Mini-game pause window that shows the run's carrots, distance and rabbits gained so far. It can
 * resume the run or end it.
 */
using UnityEngine;
using System;

public class UIPauseGameWindow : UIAnimatedWindow {

    public UIButton buttonContinue;
    public UIButton buttonComplete;

    public UILabel labelRabbitsCount;
    public UILabel labelCarrotsCount;
    public UILabel labelDistance;

	protected override void OnStart ()
    {

        base.OnStart ();

        EventDelegate.Add(buttonContinue.onClick, OnContinueClick);
        EventDelegate.Add(buttonComplete.onClick, OnCompleteClick);

	}

    protected override void OnOpenStart ()
    {

        // After game over, returning before base.OnOpenStart skips the base open step and leaves
        // the labels unchanged.
        if(MiniGameController.Instance.IsGameOver){
            return;
        }

        labelCarrotsCount.text = ((double)MiniGameController.Instance.goldCarrotsAdded).ToStringExt();
        labelDistance.text = ((double)MiniGameController.Instance.steps).ToStringExt();
        // Rabbits are truncated to a whole number before formatting. The carrot and step counts
        // are converted to double so they can use the same ToStringExt formatting.
        labelRabbitsCount.text = Math.Truncate(MiniGameController.Instance.rabbitsAdded).ToStringExt();

        base.OnOpenStart ();
    }

    /// <summary>
    /// Completing closes the window first and then ends the run. Continuing closes it and toggles
    /// the pause state back off.
    /// </summary>
    void OnCompleteClick(){
        Close();
        MiniGameController.Instance.SetGameOver(true);
    }

    void OnContinueClick(){
        Close();
        MiniGameController.Instance.ChangePauseState();
    }

}
