/*
 * Wires the main screen buttons to their windows, and the first click on some of them sets a
 * tutorial flag before the window opens. The settings, technologies and time machine widgets get a
 * UIEventTrigger added at run time to receive clicks, while the mini-game button uses its own
 * UIButton onClick.
 */
using UnityEngine;

public class UIMainScreenButtons : MonoBehaviour {

    public UIWidget buttonSettings;
    public UIWidget buttonTechnologies;
    public UIWidget buttonTimeMachine;
    public UIButton buttonMiniGame;

	// Use this for initialization
	void Start () {
        EventDelegate.Add(buttonSettings.gameObject.AddComponent<UIEventTrigger>().onClick, GameGUI.Instance.settingsWindow.Open);
        EventDelegate.Add(buttonTechnologies.gameObject.AddComponent<UIEventTrigger>().onClick, OnTechnologiesClick);
        EventDelegate.Add(buttonTimeMachine.gameObject.AddComponent<UIEventTrigger>().onClick, OnTimeMachineClick);

        EventDelegate.Add(buttonMiniGame.onClick, OnMiniGameClick);

    }

    void OnTechnologiesClick(){

        // The flag is assigned only while it is still false, so later clicks just open the window.
        if(!Root.Instance.tutorialController.FirstClickedButtonTechnologies){
            Root.Instance.tutorialController.FirstClickedButtonTechnologies = true;
        }

        GameGUI.Instance.technologiesWindow.Open();
    }

    void OnMiniGameClick(){

        // The flag is set once, on the first click, and the start window for the mini game is
        // opened every time.
        if(!Root.Instance.tutorialController.FirstClickUfoGame){
            Root.Instance.tutorialController.FirstClickUfoGame = true;
        }

        GameGUI.Instance.startMiniGameWindow.Open();
    }

    void OnTimeMachineClick(){
        // Records the first time machine click, which other UI uses to decide when the button
        // stays visible.
        if(!Root.Instance.tutorialController.FirstTimeMachineClicked){
            Root.Instance.tutorialController.FirstTimeMachineClicked = true;
        }

        GameGUI.Instance.timeMachineWindow.Open();
    }
}
