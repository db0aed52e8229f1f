/*
 * Switches to the main game when the start button is clicked or a user login succeeds, but only
 * once GameControl reports isUiTargetDestinated.
 */
using UnityEngine;

public class UIStartScreen : MonoBehaviour
{
    public UIWidget buttonStart;
    public UILoginPanel loginPanel;

    void Start()
    {
        UIEventTrigger trigger = buttonStart.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate.Add(trigger.onClick, OnStartButtonClick);

        loginPanel.onSuccessfulLoginByUser = OnStartButtonClick;
    }

    private void OnStartButtonClick()
    {
        if (!GameControl.Instance.isUiTargetDestinated)
        {
            return;
        }

        GameGUI.Instance.SwithToGame(GameState.main_game, true);
    }
}
