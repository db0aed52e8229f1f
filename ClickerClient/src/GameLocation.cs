using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One location level. It shows a rabbit for each filled slot of the location, and a tap on them
/// collects the slots into the player's rabbits.
/// </summary>
public class GameLocation : MonoBehaviour, IPointerClickHandler
{
	public LocationLevelUpItem levelUpItem;
	public GameObject[] rabbits;

	public void SetActive(bool state)
	{
		gameObject.SetActive(state);
	}

	void OnEnable()
	{
		Root.Instance.resourcesController.onRabbitsLocationValueChange += OnRabbitsLocationValueChange;
		OnRabbitsLocationValueChange();
	}

	void OnDisable()
	{
		Root.Instance.resourcesController.onRabbitsLocationValueChange -= OnRabbitsLocationValueChange;
	}

	void OnRabbitsLocationValueChange()
	{
		int filledSlots = Root.Instance.resourcesController.FilledSlotsOnLocation;

		for (int i = 0; i < rabbits.Length; i++)
		{
			rabbits[i].SetActive(i < filledSlots);
		}

		if (filledSlots > 0)
		{
			Root.Instance.tutorialController.FirstRabbitSpawned = true;
		}
	}

	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		ResourcesController resourcesController = Root.Instance.resourcesController;

		if (!GameControl.IsCanClickOnObjects || resourcesController.FilledSlotsOnLocation == 0)
		{
			return;
		}

		// Each slot holds RabbitsVsLocationSlotExchangeValue rabbits. Emptying the slots lets
		// LocationCarrot fill them again.
		resourcesController.IncOrDecRabbitsValue(resourcesController.FilledSlotsOnLocation * resourcesController.RabbitsVsLocationSlotExchangeValue);
		resourcesController.FilledSlotsOnLocation = 0;

		Root.Instance.tutorialController.FirstRabbitCollected = true;
	}
}
