/*
 * Builds the in-game store list from the sale packs and draws a roulette result from them. Init
 * adds the store items and their chances, passes the items to the roulette, then opens the window
 * with onWindowOpened set to Close. GetPackAndBonusOrderNumForRoulette uses the chances Init
 * collected. It picks a pack by those chances, then a bonus by that pack's own chances. Both go
 * into the resources controller with an end time 12 hours ahead.
 */
using System;
using System.Collections.Generic;
using ClickerClient;
using static ClickerClient.MainBase;
using static ClickerClient.MainBase.SalePacks;
using UnityEngine;

public class UIStoreWindow : UIAnimatedWindow
{
    private bool inited;
    public GameObject content;
    public GameObject storeItemPrefab;
    public UIRoulette roulette;
    private List<RandomController.RandomItemBase> pack_chances = new List<RandomController.RandomItemBase>();
    private Dictionary<int, UIStoreItem> items = new Dictionary<int, UIStoreItem>();

    /// <summary>
    /// Runs only once. Only packs with show_in_game_store get a store item and a roulette chance. A
    /// repeated pack.id makes items.Add throw.
    /// </summary>
    public void Init()
    {
        if (inited) return;
        inited = true;

        foreach (var pack in MainBase.Instance.sale_packs._sale_packs.Values)
        {
            if (!pack.show_in_game_store) continue;

            var storeItem = NGUITools.AddChild(content, storeItemPrefab).GetComponent<UIStoreItem>();
            storeItem.Init(pack);

            pack_chances.Add(new RandomController.RandomItem(pack.id, pack.roulette_chance));
            items.Add(pack.id, storeItem);
        }

        roulette.InitPacksList(items);
        // The roulette is told each time the table repositions its items, so it follows layout
        // changes.
        content.GetComponent<UITable>().onReposition += roulette.OnChangeState;
        onWindowOpened = Close;
        Open();
    }

    public void GetPackAndBonusOrderNumForRoulette()
    {
        // Cleared first so that, if the drawn id has no matching pack, both stay null instead of
        // keeping an earlier result.
        Root.Instance.resourcesController.rouletteBonusPack = null;
        Root.Instance.resourcesController.rouletteBonus = null;

        RandomController.RandomItemBase packRandom;
        RandomController.GetRandomItemByChance(pack_chances, out packRandom);

        if (
            MainBase.Instance.sale_packs._sale_packs.TryGetValue(packRandom.id,
                out Root.Instance.resourcesController.rouletteBonusPack))
        {
            RandomController.RandomItemBase bonusRandom;
            RandomController.GetRandomItemByChance(
                Root.Instance.resourcesController.rouletteBonusPack.roulette_bonus_chances, out bonusRandom);
            Root.Instance.resourcesController.rouletteBonus =
                MainBase.Instance.roulette_bonuses._records[bonusRandom.id];
            Root.Instance.resourcesController.dt_roulette_bonus_end = DateTime.UtcNow + TimeSpan.FromHours(12);
        }
    }
}
