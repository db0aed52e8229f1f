/*
 * Routes a temporary booster to the click item or the per-second item by its factor target type,
 * passing the target along; null or any other target type changes nothing.
 */
using UnityEngine;

public class UIBoostersPanel : MonoBehaviour
{

	public UIBoosterItem boosterClick;
	public UIBoosterItem boosterPerSec;

	public void SetBooster(TechnologiesController.TemporaryBoosterItem booster, Transform target)
	{
		if (booster == null)
		{
			return;
		}
		
		switch (booster.boosterTypeRecord.factorTargetType)
		{
			case ETechnologyFactorTargetType.carrots_per_click:
				boosterClick.Set(booster, target);
				break;
			case ETechnologyFactorTargetType.carrots_per_sec:
				boosterPerSec.Set(booster, target);
				break;
		}
	}
}
