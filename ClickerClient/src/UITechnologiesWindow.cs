/*
 * Builds the technologies window from the technologies controller. Premium technologies go into
 * the gold table and the rest into the simple table, and each group gets one labelled separator in
 * the simple table. Names are zero-padded group and order numbers: group 2, order 5 gives
 * technology_group_002_number_005, and that group's separator is technology_group_002__separator.
 * The toggle shows one table's parent and hides the other.
 */
using System.Collections.Generic;
using UnityEngine;
using static ClickerClient.MainBase;

public class UITechnologiesWindow : UIAnimatedWindow
{
	public GameObject technologyItemPrefabSimple;
	public GameObject technologyItemPrefabPremium;
	public UITable tableSimpleTechnologies;
	public UITable tableGoldTechnologies;
	public UIToggle toggleSimpleTechnologies;
	public GameObject separatorPrefab;

	public Dictionary<int, UITechnologyItem> items = new Dictionary<int, UITechnologyItem>();

	public void Init()
	{
		HashSet<int> groups = new HashSet<int>();

		foreach (var technologyItem in Root.Instance.technologiesController.items.Values)
		{
			var newItem = GameUtils
				.AddChild(technologyItem.IsPremium
					? tableGoldTechnologies.gameObject
					: tableSimpleTechnologies.gameObject,
					technologyItem.IsPremium
						? technologyItemPrefabPremium
						: technologyItemPrefabSimple)
				.GetComponent<UITechnologyItem>();

			newItem.Init(technologyItem);
			// Items are keyed by technology id for UpdateCheckCost; a repeated id makes Add throw.
			items.Add(technologyItem.id, newItem);
			newItem.name = string.Format("technology_group_{0:000}_number_{1:000}",
				technologyItem.technologyTypeRecord.groupNumber,
				technologyItem.technologyTypeRecord.orderNumber);

			groups.Add(technologyItem.technologyTypeRecord.groupNumber);
		}

		foreach (var groupNumber in groups)
		{
			var separator = GameUtils.AddChild(tableSimpleTechnologies.gameObject, separatorPrefab)
				.GetComponentInChildren<UILabel>();
			// The label sits in a child of the separator prefab, so the prefab root is renamed
			// through transform.parent.
			separator.transform.parent.name = string.Format("technology_group_{0:000}__separator", groupNumber);
			separator.text = "UI.Location".lang() + " " + groupNumber;
		}

		tableSimpleTechnologies.repositionNow = true;
		tableGoldTechnologies.repositionNow = true;

		EventDelegate.Add(toggleSimpleTechnologies.onChange, OnToggleChange);
		// Init opens the window with onWindowOpened set to Close, so it closes once the opening
		// finishes.
		onWindowOpened = Close;
		Open();
	}

	public void OnToggleChange()
	{
		NGUITools.SetActive(tableGoldTechnologies.transform.parent.gameObject, !toggleSimpleTechnologies.value);
		NGUITools.SetActive(tableSimpleTechnologies.transform.parent.gameObject, toggleSimpleTechnologies.value);
		if (toggleSimpleTechnologies.value)
		{
			// The toggle sprite is drawn at depth 1002 while the simple tab is active and at 1000
			// otherwise.
			toggleSimpleTechnologies.GetComponent<UISprite>().depth = 1002;
		}
		else
		{
			toggleSimpleTechnologies.GetComponent<UISprite>().depth = 1000;
		}
	}

	protected override void OnOpenStart()
	{
		base.OnOpenStart();
		// Each open starts on the simple tab; if the value changes, the toggle's onChange runs
		// OnToggleChange.
		toggleSimpleTechnologies.value = true;
	}

	public void UpdateCheckCost()
	{
		foreach (var item in items.Values)
		{
			item.CheckCost();
		}
	}

	protected override void OnOpenEnd()
	{
		base.OnOpenEnd();
	}

	protected override void OnCloseEnd()
	{
		base.OnCloseEnd();
		// The tutorial check runs only after the close has fully finished.
		Root.Instance.resourcesController.CheckTutorialFirstSwipe();
	}
}
