/*
 * Renders one technology upgrade card and keeps it current. Init binds a TechnologyItem, fills its
 * texts and subscribes to the item's update and level-up events, the location level-up event and
 * the reward-video event, each refreshing part of the card. UpdateTechnology asks the controller
 * for a level-up and makes the technologies window recheck costs. Update rechecks affordability
 * once per second.
 */
using UnityEngine;

public class UITechnologyItem : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelDescription;
    public UILabel labelLevel;
    public UILabel labelCost;

    public UISprite backgroundSimple;
    public UISprite backgroundCompleted;
    public UISprite backgroundUnavailable;

    public UISprite imageTechnology;
    public UISprite imageTechnologyUnavailable;
    public UISprite imageTechnologyCompleted;  

    public UISprite imageCostNormal;
    public UISprite imageCostNotEnpught;

    public TechnologiesController.TechnologyItem technologyItem;
    public UITechnologyButton technologyButton;
    public UIButton technologyWatchVideo;

    /// <summary>
    /// Time.time of the next CheckCost, always one second after the last.
    /// </summary>
    float timer;

    public void Init(TechnologiesController.TechnologyItem technologyItem)
    {
        this.technologyItem = technologyItem;

        technologyItem.onUpdate += OnUpdateTechnology;


        // Editor builds append the technology id to the name.
        labelName.text = technologyItem.technologyTypeRecord.name + (Application.isEditor ? " (id:" + technologyItem.id + ")" : string.Empty);
        string description = technologyItem.technologyTypeRecord.description;

        // The description is used as a format string only if it contains "{", with factorBase
        // filling the placeholder.
        string result = description.Contains("{") ? string.Format(description, technologyItem.technologyTypeRecord.factorBase.ToStringExt(true)) : description;

        labelDescription.text = result;
        // OnUpdateTechnology, called next, rewrites this label, choosing by NextLevelPriceGold >
        // 0.
        labelCost.text = (technologyItem.technologyTypeRecord.priceGoldBase > 0 ? technologyItem.NextLevelPriceGold : technologyItem.NextLevelPrice).ToStringExt(true);
        OnUpdateTechnology();
        CheckCost();

        imageTechnology.spriteName = technologyItem.technologyTypeRecord.GetSpriteName();

        technologyButton.technologyItem = this;

        Root.Instance.resourcesController.onLocationLevelUp += OnLocationChangeLevel;
        Root.Instance.technologiesController.onUpdateRewardVideo += CheckVideoButton;

        OnLocationChangeLevel();

        EventDelegate.Add(technologyWatchVideo.onClick, OnButtonBonusVideoClick);

        CheckVideoButton();

        this.technologyItem.onLevelUp += OnLevelUp;
    }

    private void OnLevelUp()
    {
        // A level-up spawns a technology bubble at the icon showing the same sprite.
        GameGUI.Instance.bubbleSpawner.ShowBubble(string.Empty, imageTechnology.transform, type: UIBubbleItem.BubbleType.technology).spriteTechnology.spriteName = imageTechnology.spriteName;
    }

    void CheckVideoButton()
    {
        // The video button appears only when the controller's positive reward-video id equals this
        // technology's id.
        NGUITools.SetActive(technologyWatchVideo.gameObject, Root.Instance.technologiesController.rewardVideoTechnologyId == technologyItem.id && Root.Instance.technologiesController.rewardVideoTechnologyId > 0);
    }

    public void UpdateTechnology(bool byRewardVideo = false)
    {
        if (technologyItem == null)
        {
            return;
        }

        // A failed level-up plays the unavailable sound. The window's cost check runs either way.
        if (!Root.Instance.technologiesController.TechnologyLevelUp(technologyItem.id, byRewardVideo))
        {
            AudioController.PlayUISound(AudioController.SoundList.tehnologyUnavailable, 1, true, true, EClipType.technology_upgrade);
        }

        GameGUI.Instance.technologiesWindow.UpdateCheckCost();
    }

    void OnUpdateTechnology()
    {
        // The level label is blank at level 0.
        labelLevel.text = technologyItem.level > 0 ? ClickerClient.MainBase.Instance.gui_lang.GetResource("UI.Level") + " " + technologyItem.level : string.Empty;
        labelCost.text = (technologyItem.NextLevelPriceGold > 0 ? technologyItem.NextLevelPriceGold : technologyItem.NextLevelPrice).ToStringExt(true);

        // Maxed technologies hide every cost element.
        NGUITools.SetActive(imageCostNormal.gameObject, !technologyItem.IsMaxLevelAchieved);
        NGUITools.SetActive(imageCostNotEnpught.gameObject, !technologyItem.IsMaxLevelAchieved);
        NGUITools.SetActive(labelCost.gameObject, !technologyItem.IsMaxLevelAchieved);

        CheckSimpleIcons();
    }

    public void CheckCost()
    {
        timer = Time.time + 1;
        // && binds tighter than ||, so gold-priced technologies always get the normal image.
        // Rabbit-priced ones get it only if affordable and available by location level. For
        // example, a price of 500 with 300 rabbits shows the not-enough image.
        imageCostNormal.enabled = technologyItem.technologyTypeRecord.priceGoldBase > 0 || technologyItem.technologyTypeRecord.priceGoldBase == 0 && technologyItem.NextLevelPrice <= Root.Instance.resourcesController.Rabbits && technologyItem.IsAvailableByLocationLevel;
        imageCostNotEnpught.enabled = !imageCostNormal.enabled;
    }

    void Update()
    {
        if (Time.time >= timer)
        {
            CheckCost();
        }
    }


    void OnLocationChangeLevel()
    {
        backgroundUnavailable.enabled = !technologyItem.IsAvailableByLocationLevel;
        imageTechnologyUnavailable.enabled = !technologyItem.IsAvailableByLocationLevel;

        CheckSimpleIcons();

    }

    void CheckSimpleIcons()
    {
        // Only one of the simple and completed backgrounds can be on, and simple also needs
        // location availability.
        backgroundSimple.enabled = !technologyItem.IsMaxLevelAchieved && technologyItem.IsAvailableByLocationLevel;
        imageTechnology.enabled = technologyItem.IsAvailableByLocationLevel;

        backgroundCompleted.enabled = technologyItem.IsMaxLevelAchieved;
        imageTechnologyCompleted.enabled = technologyItem.IsMaxLevelAchieved;
    }

    void OnButtonBonusVideoClick()
    {
        RewardsController.Instance.ShowRewardVideo(OnRewardVideoFinish);
    }

    void OnRewardVideoFinish()
    {
        // A finished reward video requests the level-up with byRewardVideo set.
        UpdateTechnology(true);
    }
}
