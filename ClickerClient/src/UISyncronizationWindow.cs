/*
 * Lets the player pick between the local save and the save held on the server. Show fills one
 * column from the live controllers and the other from serverSavedData, then opens the window. Each
 * column shows the location level, the mutation icon, total rabbits and gold. Picking local saves
 * and clears both server flags. Picking server sets isUseServerChanges and returns to the splash
 * screen.
 */
using System;
using ClickerClient;
using static ClickerClient.MainBase;
using static ClickerClient.MainBase.LocationLevelProperties;
using static ClickerClient.MainBase.RabbitMutationLevels;
using UnityEngine;

public class UISyncronizationWindow : UIAnimatedWindow
{
    public UIButton buttonUseLocal;
    public UIButton buttonUseServer;
    public UILabel labelLocalTotalRabbits;
    public UILabel labelLocalLocationLevelName;
    public UILabel labelLocalLocationLevel;
    public UISprite localMutationSprite;
    public UILabel labelLocalGold;
    public UILabel labelServerTotalRabbits;
    public UILabel labelServerLocationLevelName;
    public UISprite serverMutationSprite;
    public UILabel labelServerGold;
    public UILabel labelServerLocationLevel;

    protected override void OnStart()
    {
        base.OnStart();
        EventDelegate.Add(buttonUseLocal.onClick, OnButtonUseLocalClick);
        EventDelegate.Add(buttonUseServer.onClick, OnButtonUseServer);
    }

    public void Show()
    {
        // Without a server save there is nothing to compare, so the window is not opened.
        if (Root.Instance.serverSaveInfo.serverSavedData == null)
        {
            return;
        }

        labelLocalLocationLevelName.text = Root.Instance.resourcesController.currentLocationLevelProperties.locationName;
        labelLocalLocationLevel.text = ("UI.Level".lang()) + " " +
                                       Root.Instance.resourcesController.currentLocationLevel + ": ";
        localMutationSprite.spriteName = Root.Instance.technologiesController.currentRabbitMutation.GetSpriteName();
        labelLocalTotalRabbits.text = Math.Truncate(Root.Instance.resourcesController.RabbitsTotal).ToStringExt();
        labelLocalGold.text = ((double) Root.Instance.resourcesController.Gold).ToStringExt();

        LocationLevelPropertyRecord locationLevelPropertyRecordServer;
        RabbitMutationLevelRecord rabbitMutationLevelRecordServer;
        // The server's level may be missing from this client's location table; the labels then
        // read unknown instead of failing.
        if (MainBase.Instance.location_level_properties._records.TryGetValue(
            Root.Instance.serverSaveInfo.serverSavedData.resourcesController.currentLocationLevel,
            out locationLevelPropertyRecordServer))
        {
            labelServerLocationLevelName.text = locationLevelPropertyRecordServer.locationName;
            labelServerLocationLevel.text = ("UI.Level".lang()) + " " +
                                            Root.Instance.serverSaveInfo.serverSavedData.resourcesController
                                                .currentLocationLevel + ": ";
        }
        else
        {
            labelServerLocationLevelName.text = "unknown";
            labelServerLocationLevel.text = ("UI.Level".lang()) + " unknown :";
        }

        // An unknown server mutation level falls back to the first mutation icon tinted black
        // instead of white.
        if (MainBase.Instance.rabbit_mutation_levels._records.TryGetValue(
            Root.Instance.serverSaveInfo.serverSavedData.technologiesController.currentMutationLevel,
            out rabbitMutationLevelRecordServer))
        {
            serverMutationSprite.spriteName = rabbitMutationLevelRecordServer.GetSpriteName();
            serverMutationSprite.color = Color.white;
        }
        else
        {
            serverMutationSprite.spriteName = "rabbit_mutation_icon_id_1_01";
            serverMutationSprite.color = Color.black;
        }

        // Fractional rabbits are cut off, and gold is cast to double so it goes through the same
        // ToStringExt formatting as the rabbit count.
        labelServerTotalRabbits.text = Math.Truncate(Root.Instance.serverSaveInfo.serverSavedData.resourcesController.rabbitsTotal).ToStringExt();
        labelServerGold.text = ((double) Root.Instance.serverSaveInfo.serverSavedData.resourcesController.goldCount).ToStringExt();

        Open();
    }

    private void OnButtonUseLocalClick()
    {
        // Clicks during the opening or closing animation are ignored, so a choice cannot be
        // applied twice.
        if (state != EWindowState.opened)
        {
            return;
        }

        // just sav current instance of Root by request
        Root.SaveData();
        // The flags are cleared between the two saves, so only the second save is made with them
        // off.
        Root.Instance.serverSaveInfo.isUseServerChanges = false;
        Root.Instance.serverSaveInfo.isNeedToSelectSave = false;
        Root.SaveData(true);

        Close();
    }

    private void OnButtonUseServer()
    {
        if (state != EWindowState.opened)
        {
            return;
        }

        // The flag is set before Close and the splash-screen switch, so it is already in place
        // when the game goes back through the splash screen.
        Root.Instance.serverSaveInfo.isUseServerChanges = true;
        Close();

        Root.Instance.SwitchToSplashScreen();
    }
}
