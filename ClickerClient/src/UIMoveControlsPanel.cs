/*
 * Controls which main-screen controls are visible as the tutorial advances. Start hides every
 * control and then applies the current tutorial state. Each onTutorialChange event shows more
 * controls and adjusts their scaling hints, or shows all of them once the tutorial is done. Show
 * events on the mutations panel and the technologies button trigger further actions: showing the
 * main button and possibly starting the first technologies unlock.
 */
using UnityEngine;

public class UIMoveControlsPanel : MonoBehaviour {

    public UIMoveControl resourcesPanel;
    public UIMoveControl buttonMain;
    public UIMoveControl buttinTimeMachine;
    public UIMoveControl buttonTechnologies;
    public UIMoveControl buttonSettings;
    public UIMoveControl buttonMiniGame;
    public UIMoveControl mutationsPanel;

    public UISlidePanel swipePanel;
    public FirstTechnologiesUnlock firstTehnologyUnlock;

    private TutorialController tutorialController;

	// Use this for initialization
	void Start () {
        tutorialController = Root.Instance.tutorialController;
        tutorialController.onTutorialChange += OnTutorialChange;

        // The main clicker starts in the active state. OnTutorialChange below sets it back to
        // inactive until the first rabbit has been collected.
        GameGUI.Instance.buttonMainClicker.ChangeState(true);

        HideAll();

        OnTutorialChange();
        // Whenever the mutations panel is shown, the main button is shown too.
        mutationsPanel.onShow += buttonMain.Show;

        buttonTechnologies.onShow += OnTechnologyShown;

        firstTehnologyUnlock.OnAnimationEnd();
    }

    void OnTechnologyShown()
    {
        // The first-technology unlock starts only during the main game, before the technologies
        // button was ever clicked, and while the camera is at its main place.
        if(GameGUI.GameState == GameState.main_game && !Root.Instance.tutorialController.FirstClickedButtonTechnologies && GameControl.IsCameraAtMainPlace)
        {
            firstTehnologyUnlock.Activate();
        }
    }

    /// <summary>
    /// In the tutorial branch, controls are only ever shown, never hidden, so controls already
    /// revealed stay visible as flags advance.
    /// </summary>
    void OnTutorialChange(){
        
        if(Root.Instance.tutorialController.TutorialDone){
            ShowAll();
        }
        else{

            if(tutorialController.FirstRabbitCollected){

                // Settings and technologies appear after the first rabbit is collected, but only
                // while the main clicker is in its compact size.
                if(GameGUI.Instance.buttonMainClicker.IsCompactSize){
                    buttonSettings.Show();
                    buttonTechnologies.Show();
                }

                if(buttonTechnologies.scalingObject != null){
                    buttonTechnologies.scalingObject.isQuickScale = tutorialController.FirstClickedButtonTechnologies;
                }


            }

            if(tutorialController.FirstClickMainButton){
                buttonMain.Show();
                mutationsPanel.Show();
            }

            if(!tutorialController.FirstRabbitCollected){
                GameGUI.Instance.buttonMainClicker.ChangeState(false);
            }

            if(tutorialController.FirstRabbitSpawned){
                resourcesPanel.Show();
            }

            if(buttonMain.scalingObject != null){
                buttonMain.scalingObject.isDisableAfterScaleEnd = tutorialController.FirstClickMainButton;
                buttonMain.scalingObject.isQuickScale = true;
            }

            if(tutorialController.CatchedNeededUfoCount){
                buttonMiniGame.Show();
            }

            if(buttonMiniGame.scalingObject != null){
                buttonMiniGame.scalingObject.isQuickScale = !tutorialController.FirstClickUfoGame;
            }




            // The time machine appears once the location level or the mutation level is above 1,
            // or after it has already been clicked.
            if(Root.Instance.resourcesController.currentLocationLevel > 1 || Root.Instance.technologiesController.currentRabbitMutationLevel > 1 || tutorialController.FirstTimeMachineClicked){
                buttinTimeMachine.Show();
            }

            if(buttinTimeMachine.scalingObject != null){
                buttinTimeMachine.scalingObject.isQuickScale = !tutorialController.FirstTimeMachineClicked;
            }

            // This runs after the assignment in the first-rabbit step, so when a scaling object
            // exists, isQuickScale ends up true until the technologies button has been clicked.
            if(buttonTechnologies.scalingObject != null){
                buttonTechnologies.scalingObject.isQuickScale = !tutorialController.FirstClickedButtonTechnologies;
            }

        }

    }

    public void HideAll(){
        resourcesPanel.Hide();
        buttonMain.Hide();
        buttinTimeMachine.Hide();
        buttonTechnologies.Hide();
        buttonSettings.Hide();
        buttonMiniGame.Hide();
        mutationsPanel.Hide();
    }

    /// <summary>
    /// Shows every control and makes the main clicker active. It also turns off the mini-game
    /// button's quick scale.
    /// </summary>
    public void ShowAll(){
        resourcesPanel.Show();
        buttonMain.Show();
        buttinTimeMachine.Show();
        buttonTechnologies.Show();
        buttonSettings.Show();
        buttonMiniGame.Show();
        mutationsPanel.Show();

        GameGUI.Instance.buttonMainClicker.ChangeState(true);

        if(buttonMiniGame.scalingObject != null){
            buttonMiniGame.scalingObject.isQuickScale = false;
        }

    }

	// Update is called once per frame
	void Update () {
	
	}

    void OnDestroy(){
        Root.Instance.tutorialController.onTutorialChange -= OnTutorialChange;
    }
}
