/*
 * Shows one purchasable carrot pack and starts its in-app purchase. Init fills the labels and
 * subscribes to the purchases controller so the store price replaces "loading..." once inventory
 * is loaded. OnDestroy unsubscribes. A click opens the waiting window and buys the pack's sku.
 */
using UnityEngine;
using static ClickerClient.MainBase.SalePacks;
using OnePF;

public class UIStoreItem : MonoBehaviour
{
    public UILabel labelCarrotsCount;
    public UILabel labelCost;
    public UIButton buttonBuy;
    public UISprite spriteBonus;

    [HideInInspector]
    public SalePackRecord pack;
    SkuDetails skuDetails;

    public void Init(SalePackRecord pack)
    {
        this.pack = pack;
        labelCost.text = "loading...";
        labelCarrotsCount.text = pack.number_carrots.ToString();

        EventDelegate.Add(buttonBuy.onClick, OnButtonBuyClick);

        if (PurchasesController.Instance != null)
        {
            PurchasesController.Instance.onInventoryLoaded += OnInventoryLoaded;
            // Called directly too, since the inventory may already be loaded before subscribing.
            OnInventoryLoaded();
        }
    }

    void OnButtonBuyClick()
    {
        // Clicks are ignored until the inventory is loaded.
        if (pack == null || PurchasesController.Instance == null || !PurchasesController.isInventoryLoaded)
        {
            return;
        }

        string developerPayload = string.Empty;

        GameGUI.Instance.waitingWindow.Open();
        // The payload carries the roulette bonus id only when this pack is the current roulette
        // bonus pack and a bonus exists. Otherwise it stays empty.
        if (Root.Instance.resourcesController.rouletteBonusPack != null && Root.Instance.resourcesController.rouletteBonusPack.id == pack.id && Root.Instance.resourcesController.rouletteBonus != null)
        {
            developerPayload = Root.Instance.resourcesController.rouletteBonus.id.ToString();
        }
        PurchasesController.Instance.Purchase(pack.sku, developerPayload);
    }

    private void OnInventoryLoaded()
    {
        if (!PurchasesController.isInventoryLoaded)
        {
            return;
        }

        skuDetails = PurchasesController.Instance.GetSkuDetails(pack.sku);
        if (skuDetails == null)
        {
            // Without sku details the label keeps showing "loading...".
            return;
        }
        labelCost.text = skuDetails.Price;
    }

    public void SetBonusState(bool state)
    {
        spriteBonus.enabled = state;
    }

    void OnDestroy()
    {
        if (PurchasesController.Instance != null)
        {
            PurchasesController.Instance.onInventoryLoaded -= OnInventoryLoaded;
        }
    }
}
