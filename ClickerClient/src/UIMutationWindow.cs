/*
 * Lets the player browse rabbit mutation levels, see each level's rabbit-to-carrot exchange rate,
 * and mutate to the next level. selectedLevel is one-based and moves the thumb across the points
 * track. Each change refreshes the exchange labels, markers and the mutate button through
 * SetMutationLevel. A per-second refresh of the rabbit total re-checks the mutate button while the
 * next level is selected. Confirming a mutation closes the window, pans the camera up, upgrades
 * the level and pans back down.
 */
using UnityEngine;
using ClickerClient;
using static ClickerClient.MainBase;
using System;
using static ClickerClient.MainBase.RabbitMutationLevels;

public class UIMutationWindow : UIAnimatedWindow {

    public UISprite spritRabbit;
    public UILabel labelRabbitsCount;
    public UILabel labelCarrotsCount;
    
    public UIButton buttonRight;
    public UIButton buttolLeft;
    public Transform thumb;
    public Transform[] points;
    public UIButton buttonMutation;
    public GameObject mutationUnavailable;

    public GameObject previousMutation;
    public GameObject currentMutation;

    public UILabel rabbitsTotal;
    public UILabel rabbitsForMutation;

    public UILabel labelName;
    public UILabel labelDescription;

    float timerRabbitsTotal;

    int selectedLevel;
    

    protected override void OnStart ()
    {
        base.OnStart ();

        // A value of 0 or less means no level has been chosen yet, so the window starts at level
        // 1.
        if(selectedLevel <= 0){
            selectedLevel = 1;
        }

        EventDelegate.Add(buttolLeft.onClick, OnButtonLeftClick);
        EventDelegate.Add(buttonRight.onClick, OnButtonRightClick);

        EventDelegate.Add(buttonMutation.onClick, OnButtonMutationClick);

    }

    void OnButtonMutationClick(){

        // Mutating needs a next level that reports itself available. Otherwise the click does
        // nothing and no dialog opens.
        if(Root.Instance.technologiesController.nextRabbitMutation == null || !Root.Instance.technologiesController.nextRabbitMutation.IsMutationLevelAvailable()){
            return;
        }

        GameGUI.Instance.dialogWindow.Show(MainBase.Instance.gui_lang.GetResource("UI.MutationDialog"), new EventDelegate(delegate() {
            // The upgrade runs from the dialog's closed callback, so the window closes and the
            // camera pans only after the dialog is gone. UpgradeMutationLevel is called when the
            // upward pan finishes, and then the camera returns down over 1 second.
            GameGUI.Instance.dialogWindow.onWindowClosed = delegate() {
                Close();
                GameControl.Instance.GoCameraToUp(delegate() {
                    Root.Instance.technologiesController.UpgradeMutationLevel();
                    GameControl.Instance.GoCameraToDown(null, 1f);
                }, 1f);
            };
        }), null, true, false);

    }

    void OnButtonRightClick(){

        // The right button stops at the number of mutation records, and the left button at level
        // 1.
        if(selectedLevel < MainBase.Instance.rabbit_mutation_levels._records.Count){
            SetMutationLevel(selectedLevel + 1);
        }

    }

    void OnButtonLeftClick(){

        if(selectedLevel > 1){
            SetMutationLevel(selectedLevel - 1);
        }

    }

    void SetMutationLevel(int level){

        // Out-of-range levels are ignored, and the current selection stays as it was.
        if(level <= 0 || level > MainBase.Instance.rabbit_mutation_levels._records.Count){
            return;
        }

        selectedLevel = level;

        for(int i=0; i < points.Length; i++){

            // The thumb takes the position of the point for this level, so level 3 moves it to
            // points[2].
            if(i == selectedLevel - 1){
                thumb.transform.localPosition = points[i].localPosition;
            }

        }

        SetRabbitsTotal();

        // The current-mutation marker shows only on the player's level, and the previous marker
        // only on lower levels.
        NGUITools.SetActive(currentMutation.gameObject, level == Root.Instance.technologiesController.currentRabbitMutationLevel);
        NGUITools.SetActive(previousMutation.gameObject, level < Root.Instance.technologiesController.currentRabbitMutationLevel);

        SetExchangeValue();

        CheckControls();

        spritRabbit.spriteName = "rabbit_mutation_icon_id_" + level.ToString() + "_01";
        // Records are indexed by the level number itself, both here and in SetExchangeValue.
        rabbitsForMutation.text = MainBase.Instance.rabbit_mutation_levels._records[level].rabbitsCountForUpgrade.ToStringExt();

    }

    void OnMutationLevelChange(){

        for(int i=0; i < points.Length; i++){

            // Each point below the current level has its first child turned on. At level 2, points
            // 0 and 1 are marked.
            NGUITools.SetActive(points[i].GetChild(0).gameObject, Root.Instance.technologiesController.currentRabbitMutationLevel > i);

        }

    }

    protected override void OnUpdateTick ()
    {
        base.OnUpdateTick ();

        // The timer starts at 0, so the first tick after opening refreshes at once. After that, it
        // refreshes at most once per second.
        if(timerRabbitsTotal <= Time.time){
            SetRabbitsTotal();
        }
    }

    void SetRabbitsTotal(){
        timerRabbitsTotal = Time.time + 1f;
        rabbitsTotal.text = Root.Instance.resourcesController.RabbitsTotal.ToStringExt();

        // While the level right after the current one is selected, the controls are re-checked
        // with each refresh, so the mutate button can appear while the window is open.
        if(selectedLevel == Root.Instance.technologiesController.currentRabbitMutation.level + 1){
            CheckControls();
        }
    }

    void CheckControls(){
        // The mutate button shows only when the selected level is the next one and that level is
        // available. The unavailable marker shows for levels beyond the next one, or for the next
        // one while it is unavailable. Lower levels show neither, and both are hidden when there
        // is no next mutation.
        NGUITools.SetActive(buttonMutation.gameObject, Root.Instance.technologiesController.nextRabbitMutation != null && Root.Instance.technologiesController.nextRabbitMutation.level == selectedLevel && Root.Instance.technologiesController.nextRabbitMutation.IsMutationLevelAvailable());
        NGUITools.SetActive(mutationUnavailable.gameObject, 
                            Root.Instance.technologiesController.nextRabbitMutation != null && 
                                (
                                    (Root.Instance.technologiesController.nextRabbitMutation.level < selectedLevel) ||
                                    (Root.Instance.technologiesController.nextRabbitMutation.level == selectedLevel && !Root.Instance.technologiesController.nextRabbitMutation.IsMutationLevelAvailable())
                                )
                           );
    }

    protected override void OnOpenStart ()
    {
        base.OnOpenStart ();

        // Opens on the next level when it can be taken, otherwise on the player's current level.
        SetMutationLevel(Root.Instance.technologiesController.nextRabbitMutation != null && Root.Instance.technologiesController.nextRabbitMutation.IsMutationLevelAvailable() ? Root.Instance.technologiesController.nextRabbitMutation.level : Root.Instance.technologiesController.currentRabbitMutationLevel);
        OnMutationLevelChange();

    }

    void SetExchangeValue(){

        // Levels up to the next one, or every level when there is no next one, show their real
        // data. Higher levels show a dark silhouette with placeholder text.
        if(Root.Instance.technologiesController.nextRabbitMutation == null || selectedLevel <= Root.Instance.technologiesController.nextRabbitMutation.level){

            RabbitMutationLevelRecord mutation = MainBase.Instance.rabbit_mutation_levels._records[selectedLevel];

            // The smaller side is always shown as 1. A factor of 2.7 shows 2 carrots for 1 rabbit,
            // and a factor of 0.25 shows 1 carrot for 1/0.25 = 4 rabbits. Both values are
            // truncated, not rounded.
            if(mutation.rabbitVsCarrotExchangeFactor >= 1.0){
                labelCarrotsCount.text = Math.Truncate(mutation.rabbitVsCarrotExchangeFactor).ToStringExt();
                labelRabbitsCount.text = "1";
            }
            else{
                labelCarrotsCount.text = "1";
                labelRabbitsCount.text = Math.Truncate(1.0 / mutation.rabbitVsCarrotExchangeFactor).ToStringExt();
            }
            spritRabbit.color = new Color(1f, 1f, 1f, 1f);

            labelName.text = mutation.name;
            labelDescription.text = mutation.descr;

        }
        else{
            labelCarrotsCount.text = "??";
            labelRabbitsCount.text = "???";
            spritRabbit.color = new Color(0f, 0f, 0f, 0.8f);

            labelName.text = "Теория хаоса";
            labelDescription.text = "Требует открытия на фабрике";
        }
    }

}
