/*
 * Drives the help panel that shows where carrots are currently going and how far that goal has
 * progressed. Update polls the resources controller every frame and feeds the matching current and
 * target values to SetProgress. The panel also mirrors the progress to the level-up slider when
 * the goal is a new level. Event handlers set up in Start keep the description, icons and tutorial
 * hint sections in sync, and each one is called once right away to set the initial state.
 * OnDestroy removes every subscription made in Start.
 */
using UnityEngine;

public class UIHelpPanel : MonoBehaviour
{
    public UILabel labelDescription;
    public UILabel labelProgress;
    public UISlider sliderProgress;
    public UISprite mutationSprite;
    public UISprite spriteRabbit;

    public TweenAlpha alphaAnimation;

    public UIMoveControl moveControl;

    public GameObject mainContent;
    public GameObject firstClickButtonContent;
    public GameObject firstRabbitSpawnContent;
    public GameObject rabbitLevelUpContent;

    public GameObject labelNewLevel;
    public GameObject labelCarrotRabbits;

    public void SetDescription(string text){
        labelDescription.text = text;
    }

    /// <summary>
    /// Fills the slider with the ratio and the label with both raw values. For example, 30 of 120
    /// gives a slider value of 0.25.
    /// </summary>
    public void SetProgress(double value, double maxValue){
        sliderProgress.value = (float)(value / maxValue);
        labelProgress.text = value.ToStringExt() + "/" + maxValue.ToStringExt();

        // The level-up slider in the game location is updated only while the goal is a new level
        // and every object in the chain exists, so a location without a level-up item is skipped.
        if(Root.Instance.resourcesController.resourcesTarget == ResourcesController.EResourcesTarget.new_level 
           && GameControl.Instance != null
           && GameControl.Instance.currentGameLocation != null
           && GameControl.Instance.currentGameLocation.levelUpItem != null
           && GameControl.Instance.currentGameLocation.levelUpItem.sliderForLevelUp != null){
            GameControl.Instance.currentGameLocation.levelUpItem.sliderForLevelUp.value = (float)(value / maxValue);
        }
    }

    void Update(){

        // Each goal reads its own pair of values: filled rabbit slots against slot count, carrots
        // collected against carrots needed for the next level, or carrots put into the targeted
        // booster against its base price. Any other goal leaves the progress unchanged.
        switch(Root.Instance.resourcesController.resourcesTarget){
            case ResourcesController.EResourcesTarget.rabbits:
                SetProgress(Root.Instance.resourcesController.FilledSlotsOnLocation, Root.Instance.resourcesController.currentLocationLevelProperties.rabbitsSlots);
            break;
            case ResourcesController.EResourcesTarget.new_level:
                SetProgress(Root.Instance.resourcesController.carrotForLevelUp, Root.Instance.resourcesController.currentLocationLevelProperties.carrotForNextLevelUp);
            break;
            case ResourcesController.EResourcesTarget.temporary_booster:
                SetProgress(Root.Instance.technologiesController.targetTemporaryBooster.carrotValue, Root.Instance.technologiesController.targetTemporaryBooster.boosterTypeRecord.priceBase);
            break;
        }

    }

    void OnResourcesControllerStateChange(){
        switch(Root.Instance.resourcesController.resourcesTarget){
            case ResourcesController.EResourcesTarget.rabbits:
            labelDescription.text = "Carrot go to rabbits";
                break;
            case ResourcesController.EResourcesTarget.new_level:
            labelDescription.text = "Carrot go to new level";
                break;
            case ResourcesController.EResourcesTarget.temporary_booster:
            labelDescription.text = "Carrot go to temporary booster";
                break;
        }

        // The rabbit sprite and the rabbits label are shown only for the rabbits goal, and the new
        // level label only for the new level goal.
        spriteRabbit.enabled = Root.Instance.resourcesController.resourcesTarget == ResourcesController.EResourcesTarget.rabbits;

        NGUITools.SetActive(labelNewLevel.gameObject, Root.Instance.resourcesController.resourcesTarget == ResourcesController.EResourcesTarget.new_level);
        NGUITools.SetActive(labelCarrotRabbits.gameObject, Root.Instance.resourcesController.resourcesTarget == ResourcesController.EResourcesTarget.rabbits);

    }


    void Start(){
        Root.Instance.resourcesController.onChangeResourceTarget += OnResourcesControllerStateChange;
        Root.Instance.resourcesController.onLocationLevelUp += OnResourcesControllerStateChange;

        OnResourcesControllerStateChange();
        Root.Instance.technologiesController.onMutationUpgrade += OnMutationUpgrade;

        OnMutationUpgrade();

        Root.Instance.tutorialController.onTutorialChange += OnTutorialChange;

        OnTutorialChange();
    }

    /// <summary>
    /// Tutorial hints are chosen in order: the first-click hint until the main button is clicked,
    /// then the first-spawn hint until a rabbit spawns. The level-up hint is shown when a new
    /// location level is reached before the second carrot target switch.
    /// </summary>
    public void OnTutorialChange(){

        NGUITools.SetActive(firstClickButtonContent, !Root.Instance.tutorialController.FirstClickMainButton);
        NGUITools.SetActive(firstRabbitSpawnContent, Root.Instance.tutorialController.FirstClickMainButton && !Root.Instance.tutorialController.FirstRabbitSpawned);

        NGUITools.SetActive(rabbitLevelUpContent, !Root.Instance.tutorialController.SecondCarrotTargetSwitch && Root.Instance.resourcesController.isNewLocationLevelAchieved);

        // This reads the activeSelf values just set above, so those three calls must stay before
        // it. The main content appears only when no hint is showing.
        NGUITools.SetActive(mainContent, !rabbitLevelUpContent.activeSelf && !firstRabbitSpawnContent.activeSelf && !firstClickButtonContent.activeSelf);
    }

    void OnMutationUpgrade(){
        if(Root.Instance.technologiesController != null){
            // The icon name is built from the mutation level, so level 3 uses
            // rabbit_mutation_icon_id_3_01.
            mutationSprite.spriteName = "rabbit_mutation_icon_id_" + Root.Instance.technologiesController.currentRabbitMutationLevel + "_01";
        }
    }

    void SetAllContent(bool state){
        NGUITools.SetActive(mainContent, state);
        NGUITools.SetActive(firstClickButtonContent, state);
        NGUITools.SetActive(firstRabbitSpawnContent, state);
        NGUITools.SetActive(rabbitLevelUpContent, state);
    }

    /// <summary>
    /// Shows only the level-up hint. The next tutorial change recomputes all sections and may
    /// replace it.
    /// </summary>
    public void SetToLevelUpContent(){
        SetAllContent(false);
        NGUITools.SetActive(rabbitLevelUpContent, true);
    }

    void OnDestroy(){
        Root.Instance.resourcesController.onChangeResourceTarget -= OnResourcesControllerStateChange;
        Root.Instance.resourcesController.onLocationLevelUp -= OnResourcesControllerStateChange;
        Root.Instance.technologiesController.onMutationUpgrade -= OnMutationUpgrade;
        Root.Instance.tutorialController.onTutorialChange -= OnTutorialChange;
    }
        
}
