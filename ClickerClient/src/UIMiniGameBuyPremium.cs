/*
 * Offers the unlimited UFO pack from the mini game for real money. On start the window looks up
 * the pack record and shows a placeholder price. It then fills in the store price once
 * PurchasesController reports its inventory as loaded, both right away and on each later
 * onInventoryLoaded event. Buying starts the store purchase for the pack's sku and closes the
 * window.
 */
using UnityEngine;
using OnePF;
using static ClickerClient.MainBase.SalePacks;

public class UIMiniGameBuyPremium : UIAnimatedWindow
{

    public UIButton buttonBuy;
    public UILabel labelCost;

    SalePackRecord pack;

    void OnInventoryLoaded()
    {
        // Until the inventory is loaded, the placeholder text stays in the price label.
        if (!PurchasesController.isInventoryLoaded)
        {
            return;
        }
     
        SkuDetails skuDetails = PurchasesController.Instance.GetSkuDetails(ClickerClient.MainBase.Instance.sale_packs._sale_packs[ClickerClient.MainBase.Instance.UnlimitedUfoPackId].sku);
        if (skuDetails == null)
        {
            return;
        }
        labelCost.text = skuDetails.Price;


    }

    protected override void OnStart()
    {
        base.OnStart();
        EventDelegate.Add(buttonBuy.onClick, BuyButtonClick);

        labelCost.text = "loading...";

        // TryGetValue leaves pack null when the id is missing, and BuyButtonClick then does
        // nothing.
        ClickerClient.MainBase.Instance.sale_packs._sale_packs.TryGetValue(ClickerClient.MainBase.Instance.UnlimitedUfoPackId, out pack);

        if (PurchasesController.Instance != null)
        {
            PurchasesController.Instance.onInventoryLoaded += OnInventoryLoaded;
            OnInventoryLoaded();
        }

    }

    void BuyButtonClick()
    {
        // The purchase starts only with a known pack and a loaded store inventory. Otherwise the
        // click is ignored and the window stays open.
        if (pack == null || PurchasesController.Instance == null || !PurchasesController.isInventoryLoaded)
        {
            return;
        }
        PurchasesController.Instance.Purchase(pack.sku, string.Empty);
        Close();
    }

    void OnDestroy()
    {

        if (PurchasesController.Instance != null)
        {
            PurchasesController.Instance.onInventoryLoaded -= OnInventoryLoaded;
        }

    }
}
