using UnityEngine;
using System;
using System.Linq;
using OnePF;
using ClickerClient;
using static ClickerClient.MainBase.SalePacks;

/// <summary>
/// In-app billing over OpenIAB: connects at start and loads the SKU details of every sale pack
/// that has an sku. A paid purchase credits its pack; every result closes the waiting window
/// that the store opened.
/// </summary>
public class PurchasesController : MonoBehaviour
{
	public static PurchasesController Instance = null;
	public static bool isInventoryLoaded = false;

	public Action onInventoryLoaded;

	private Inventory inventory;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		OpenIAB.init(OnBillingSupported);
	}

	void OnBillingSupported()
	{
		OpenIAB.queryInventory(MainBase.Instance.sale_packs._sale_packs_by_sku.Keys.ToArray(), OnQueryInventorySucceeded);
	}

	void OnQueryInventorySucceeded(Inventory inventory)
	{
		this.inventory = inventory;
		isInventoryLoaded = true;

		if(onInventoryLoaded != null)
		{
			onInventoryLoaded();
		}
	}

	/// <summary>
	/// Null until the inventory is loaded, and for an unknown sku.
	/// </summary>
	public SkuDetails GetSkuDetails(string sku)
	{
		return inventory != null ? inventory.GetSkuDetails(sku) : null;
	}

	public void Purchase(string sku, string developerPayload)
	{
		OpenIAB.purchaseProduct(sku, developerPayload, OnPurchaseSucceeded, OnPurchaseFailed);
	}

	/// <summary>
	/// Credits number_carrots as gold, plus the roulette bonus value when the payload names the
	/// active roulette bonus of this pack. The unlimited-UFO pack makes mini-game attempts
	/// unlimited.
	/// </summary>
	void OnPurchaseSucceeded(Purchase purchase)
	{
		Log.Add("PurchasesController.OnPurchaseSucceeded() sku: {0} payload: {1}", purchase.Sku, purchase.DeveloperPayload);

		SalePackRecord pack = MainBase.Instance.sale_packs._sale_packs_by_sku[purchase.Sku];
		var resources = Root.Instance.resourcesController;

		resources.Gold += pack.number_carrots;
		if(resources.IsRouletteBonusActive() && resources.rouletteBonusPack.id == pack.id && resources.rouletteBonus.id.ToString() == purchase.DeveloperPayload)
		{
			resources.Gold += resources.rouletteBonus.bonus_value;
		}

		if(pack.id == MainBase.Instance.UnlimitedUfoPackId)
		{
			resources.MiniGameAttemptsInfinity = true;
		}

		if(pack.consumable)
		{
			OpenIAB.consumeProduct(purchase);
		}

		Root.SaveData(false);
		GameGUI.Instance.waitingWindow.Close();
	}

	void OnPurchaseFailed(string error)
	{
		Log.AddWarning("PurchasesController.OnPurchaseFailed() " + error);
		GameGUI.Instance.waitingWindow.Close();
	}
}
