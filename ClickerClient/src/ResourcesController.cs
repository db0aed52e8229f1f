/*
 * Tracks a clicker game's economy: carrots earned from clicks and per-second ticks, rabbits bought
 * with carrots, filled location slots, gold and mini-game attempts. Income rates are rebuilt
 * through the chain CalculateTechnologiesFactors, then CalculateTemporaryBoostersFactors, then
 * CalculateFactors, then CalculateCarrotRabbitSlotExchange. Every carrot gain passes through
 * AddCarrotDelta, which routes it by resourcesTarget to the main pools, the level-up pool or a
 * temporary booster. ResourcesExchangeCalculate then turns the pooled carrots into whole rabbits
 * and filled slots. GetProtoClass and UpdateFromPacket save and restore the state, and the
 * property setters raise change events only when a value actually changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ClickerClient;
using System.Collections.Generic;
using MyProtoClasses;

public class ResourcesController
{
	/// <summary>
	/// The numeric values are written to and read back from the saved message as ints, so they must
	/// keep their numbers.
	/// </summary>
	public enum EResourcesTarget
	{
		rabbits = 1,
		new_level = 2,
		temporary_booster = 3
	}

	/// <summary>
	/// Carrots gathered toward the next location level while the target is new_level;
	/// SwitchToNextLevel's confirm callback resets it to zero.
	/// </summary>
	public double carrotForLevelUp;

	/// <summary>
	/// Starts as an empty record and is replaced by InitLevelProperties only when the current level
	/// exists in the level table.
	/// </summary>
	public ClickerClient.MainBase.LocationLevelProperties.LocationLevelPropertyRecord currentLocationLevelProperties = new ClickerClient.MainBase.LocationLevelProperties.LocationLevelPropertyRecord();

	/// <summary>
	/// Carrots per rabbit, used by CalculateFactors when no rabbit mutation is set.
	/// </summary>
	public double defaultRabbitVsCarrotExchangeValue = 20.0;

	public double defaultCarrotValuePerClick = 1.0;

	/// <summary>
	/// Seconds of per-second income that filling every slot of a location should take;
	/// CalculateCarrotRabbitSlotExchange sizes slots from it.
	/// </summary>
	private readonly float locationFillTime = 300.0f;

	private double _rabbits;

	private int _filledLocationSlots;

	public System.Action onGoldChange;

	public int currentLocationLevel = 1;

	/// <summary>
	/// Time.time of the next free-attempt check; CheckMiniGameFreeAttemptDt pushes it one second
	/// ahead, so the checks run at most once per second.
	/// </summary>
	private float miniGameFreeAttemptsCheckTimer;

	/// <summary>
	/// When the next free mini-game attempts become due; null means no wait is pending.
	/// </summary>
	public DateTime? miniGameFreeAttemptDt;

	public DateTime dt_roulette_bonus_end = DateTime.UtcNow;

	/// <summary>
	/// Sum of every delta passed to AddCarrotDelta, wherever it was routed; WarpTime zeroes it
	/// before simulating and reads it afterwards to report the warp's income.
	/// </summary>
	public double carrotsAddedAfterSomeTime;

	private int _gold;

	private int miniGameAttmpsCount;

	private bool isMiniGameAttemptsInfinity;

	public System.Action onMegaClickActivateChange;

	public DateTime dtMegaClickEnd;

	public bool isMaxLevelAchieved;

	public System.Action onMiniGameAttemptsChange;

	public ClickerClient.MainBase.SalePacks.SalePackRecord rouletteBonusPack;

	public ClickerClient.MainBase.RouletteBonuses.RouletteBonusRecord rouletteBonus;

	public System.Action onOneOfCarrotValueAchieved;

	private EResourcesTarget _resourcesTarget = EResourcesTarget.rabbits;

	public System.Action onChangeResourceTarget;

	public System.Action onLocationLevelUp;

	public System.Action onRabbitsValueChange;

	public System.Action onRabbitsLocationValueChange;

	private double updateUITime = 0.1f;

	private double updateUITimer;

	private double technologisCarrotPerSecMultiplierFactor = 1.0;

	private double technologisCarrotPerClickMultiplierFactor = 1.0;

	private double technologisCarrotPerSecSummandFactor;

	private double technologisCarrotPerClickSummandFactor;

	private double temporaryBoosterCarrotPerSecMultiplierFactor = 1.0;

	private double temporaryBoosterCarrotPerClickMultiplierFactor = 1.0;

	private double temporaryBoosterCarrotPerSecSummandFactor;

	private double temporaryBoosterCarrotPerClickSummandFactor;

	public System.Action onTick;

	public System.Action<bool, double> onAddCarrotDelta;

	/// <summary>
	/// Manual-click carrots gathered in the current one-second window; Tick moves the total into
	/// clicksPerSec.
	/// </summary>
	private double lastSecondClicksValue;

	public int UfoCatchedCount;

	private float timerClicksPerSec;

	/// <summary>
	/// Rolling window of the last three one-second click totals, oldest first, averaged into
	/// CarrotsForClickPerSecondAvg.
	/// </summary>
	private List<double> clicksPerSec = new List<double>
	{
		0.0,
		0.0,
		0.0
	};

	/// <summary>
	/// Main pool that ResourcesExchangeCalculate converts into rabbits.
	/// </summary>
	public double Carrot
	{
		get;
		private set;
	}

	/// <summary>
	/// Pool that fills location slots; AddMainCarrotDelta stops adding to it once every slot is
	/// full.
	/// </summary>
	public double LocationCarrot
	{
		get;
		private set;
	}

	[HideInInspector]
	public double Rabbits
	{
		get
		{
			return _rabbits;
		}
		// Raises onRabbitsValueChange only on a real change, so setting the same value is silent.
		private set
		{
			if (value != _rabbits)
			{
				_rabbits = value;
				if (onRabbitsValueChange != null)
				{
					onRabbitsValueChange();
				}
			}
		}
	}

	public int FilledSlotsOnLocation
	{
		get
		{
			return _filledLocationSlots;
		}
		set
		{
			if (value != _filledLocationSlots)
			{
				// A negative value is stored as 0 through a recursive call to this setter.
				if (value < 0)
				{
					FilledSlotsOnLocation = 0;
				}
				else
				{
					_filledLocationSlots = value;
				}
				if (onRabbitsLocationValueChange != null)
				{
					onRabbitsLocationValueChange();
				}
			}
		}
	}

	/// <summary>
	/// Cumulative rabbits gained; IncOrDecRabbitsValue adds only positive changes, so spending
	/// rabbits never lowers it.
	/// </summary>
	public double RabbitsTotal
	{
		get;
		private set;
	}

	public int Gold
	{
		get
		{
			return _gold;
		}
		set
		{
			if (value != _gold)
			{
				_gold = value;
				// The comparison runs before the clamp, so setting -3 while holding 5 stores 0 and
				// still raises onGoldChange.
				if (_gold < 0)
				{
					_gold = 0;
				}
				if (onGoldChange != null)
				{
					onGoldChange();
				}
			}
		}
	}

	public int MiniGameAttemptsCount
	{
		get
		{
			return miniGameAttmpsCount;
		}
		set
		{
			if (value != miniGameAttmpsCount)
			{
				// Negative values are stored as 0.
				miniGameAttmpsCount = Mathf.Clamp(value, 0, int.MaxValue);
				if (onMiniGameAttemptsChange != null)
				{
					onMiniGameAttemptsChange();
				}
			}
		}
	}

	public bool MiniGameAttemptsInfinity
	{
		get
		{
			return isMiniGameAttemptsInfinity;
		}
		set
		{
			if (value != isMiniGameAttemptsInfinity)
			{
				isMiniGameAttemptsInfinity = value;
				if (onMiniGameAttemptsChange != null)
				{
					onMiniGameAttemptsChange();
				}
			}
		}
	}

	public EResourcesTarget resourcesTarget
	{
		get
		{
			return _resourcesTarget;
		}
		set
		{
			if (_resourcesTarget != value)
			{
				_resourcesTarget = value;
				if (onChangeResourceTarget != null)
				{
					onChangeResourceTarget();
				}
			}
		}
	}

	public bool IsMegaClickActive
	{
		get;
		private set;
	}

	public double currentCarrotValuePerSecond
	{
		get;
		private set;
	}

	public double currentCarrotValuePerClick
	{
		get;
		private set;
	}

	public bool isNewLocationLevelAchieved
	{
		get
		{
			// True once the level-up pool reaches the current level's threshold, whatever the
			// resource target is.
			return carrotForLevelUp >= currentLocationLevelProperties.carrotForNextLevelUp;
		}
	}

	public double currentRabbitVsCarrotExchangeValue
	{
		get;
		private set;
	}

	/// <summary>
	/// Carrots needed to fill one location slot: rabbits per slot times carrots per rabbit.
	/// </summary>
	public double currentLocationRabbitSlotVsCarrotExchangeValue
	{
		get;
		private set;
	}

	public double RabbitsVsLocationSlotExchangeValue
	{
		get;
		private set;
	}

	public double RabbitsPerSecond
	{
		get;
		private set;
	}

	/// <summary>
	/// RabbitsPerSecond floored at 3.
	/// </summary>
	public double MiniGameRabbitExchangeValue
	{
		get;
		private set;
	}

	/// <summary>
	/// Mean of the three one-second click totals in clicksPerSec, refreshed once a second by Tick.
	/// </summary>
	public double CarrotsForClickPerSecondAvg
	{
		get;
		private set;
	}

	/// <summary>
	/// Subscribes before the first calculation so later technology updates recompute the factors.
	/// The level's properties come first, as the slot exchange is sized from them.
	/// </summary>
	public void Init()
	{
		Root.Instance.technologiesController.onUpdate += CalculateTechnologiesFactors;
		InitLevelProperties();
		CalculateTechnologiesFactors();
	}

	/// <summary>
	/// If the level is missing from the table, the previous level's properties stay in place.
	/// </summary>
	public void InitLevelProperties()
	{
		if (ClickerClient.MainBase.Instance.location_level_properties._records.ContainsKey(currentLocationLevel))
		{
			currentLocationLevelProperties = ClickerClient.MainBase.Instance.location_level_properties._records[currentLocationLevel];
		}
	}

	public void SetRabbitsValue(double value)
	{
		Rabbits = value;
	}

	/// <summary>
	/// Only shows the confirmation dialog; the level change, clearing the level-up pool and marking
	/// both tutorial target switches done all run in the dialog's confirm callback.
	/// </summary>
	public void SwitchToNextLevel()
	{
		if (!isNewLocationLevelAchieved || isMaxLevelAchieved)
		{
			return;
		}
		GameGUI.Instance.dialogWindow.Show(ClickerClient.MainBase.Instance.gui_lang.GetResource("UI.LevelUpDialog"), new EventDelegate(delegate
		{
			SwitchToLevelWithCamera(currentLocationLevel + 1);
			carrotForLevelUp = 0.0;
			Root.Instance.tutorialController.FirstCarrotTargetSwitch = true;
			Root.Instance.tutorialController.SecondCarrotTargetSwitch = true;
			GameGUI.Instance.moveControlsPanel.swipePanel.Hide();
		}), null, true, false);
	}

	/// <summary>
	/// Does nothing for a level absent from the table; otherwise applies the level and recomputes
	/// the slot exchange, since rabbitsSlots and maxRabbitsOnSlot come from the new level.
	/// </summary>
	public void SwitchToLevelWithoutCamera(int level)
	{
		if (ClickerClient.MainBase.Instance.location_level_properties._records.ContainsKey(level))
		{
			currentLocationLevel = level;
			// A level equal to the number of records counts as the last; with 10 records, level 10
			// sets the flag.
			isMaxLevelAchieved = currentLocationLevel == ClickerClient.MainBase.Instance.location_level_properties._records.Count;
			InitLevelProperties();
			if (onLocationLevelUp != null)
			{
				onLocationLevelUp();
			}
			if (GameControl.Instance != null)
			{
				GameControl.Instance.GoCameraToDown(null, 1f);
			}
			CalculateCarrotRabbitSlotExchange();
			if (!Root.Instance.tutorialController.TutorialDone)
			{
				Root.Instance.tutorialController.OnTutorialChange();
			}
		}
	}

	/// <summary>
	/// The camera moves up first and the level switch runs in its completion callback; without a
	/// GameControl the switch runs at once.
	/// </summary>
	public void SwitchToLevelWithCamera(int level)
	{
		if (ClickerClient.MainBase.Instance.location_level_properties._records.ContainsKey(level))
		{
			if (GameControl.Instance != null)
			{
				GameControl.Instance.GoCameraToUp(delegate
				{
					SwitchToLevelWithoutCamera(level);
				}, 1f);
			}
			else
			{
				SwitchToLevelWithoutCamera(level);
			}
		}
	}

	/// <summary>
	/// Rebuilds the income rates from the technology and booster factors computed earlier. Example:
	/// base 1 per click, technology summand 2, technology multiplier 1.5 gives (1+2+0)*1.5*1 = 4.5.
	/// The per-second rate has no base, so it stays 0 without summands. RabbitsPerSecond is
	/// per-second carrots divided by carrots per rabbit, so 40/20 = 2.
	/// </summary>
	public void CalculateFactors()
	{
		currentRabbitVsCarrotExchangeValue = ((Root.Instance.technologiesController.currentRabbitMutation != null) ? Root.Instance.technologiesController.currentRabbitMutation.rabbitVsCarrotExchangeFactor : defaultRabbitVsCarrotExchangeValue);
		currentCarrotValuePerClick = (defaultCarrotValuePerClick + technologisCarrotPerClickSummandFactor + temporaryBoosterCarrotPerClickSummandFactor) * technologisCarrotPerClickMultiplierFactor * temporaryBoosterCarrotPerClickMultiplierFactor;
		currentCarrotValuePerSecond = (technologisCarrotPerSecSummandFactor + temporaryBoosterCarrotPerSecSummandFactor) * technologisCarrotPerSecMultiplierFactor * temporaryBoosterCarrotPerSecMultiplierFactor;
		RabbitsPerSecond = currentCarrotValuePerSecond / currentRabbitVsCarrotExchangeValue;
		MiniGameRabbitExchangeValue = GameUtils.Clamp(RabbitsPerSecond, 3.0, double.MaxValue);
		// Must follow the lines above, as the slot exchange reads both the new per-second rate and
		// the carrots-per-rabbit value.
		CalculateCarrotRabbitSlotExchange();
		CheckTutorialFirstSwipe();
	}

	public void CheckTutorialFirstSwipe()
	{
		// Shows the first swipe hint once per-click income exceeds 3 or per-second income reaches
		// 6, provided that switch hasn't happened and no window is open.
		if (currentCarrotValuePerClick > 3.0 || currentCarrotValuePerSecond >= 6.0)
		{
			if (!Root.Instance.tutorialController.FirstCarrotTargetSwitch && GameGUI.Instance != null && UIWindowBase.openWindows.Count == 0)
			{
				GameGUI.Instance.moveControlsPanel.swipePanel.ShowForMainButton(false);
				GameGUI.Instance.helpPanel.OnTutorialChange();
			}
		}
	}

	public void CheckTutorialSecondSwipe()
	{
		if (isNewLocationLevelAchieved && !Root.Instance.tutorialController.SecondCarrotTargetSwitch)
		{
			GameGUI.Instance.moveControlsPanel.swipePanel.ShowForMainButton(false);
			GameGUI.Instance.helpPanel.OnTutorialChange();
		}
	}

	/// <summary>
	/// Sizes a slot so all slots fill in locationFillTime seconds of per-second income. Example: 10
	/// carrots/sec * 300 = 3000; 5 slots * 20 carrots per rabbit = 100; 3000/100 gives 30 rabbits
	/// per slot, clamped to [1, maxRabbitsOnSlot], so a slot costs 30*20 = 600 carrots.
	/// </summary>
	public void CalculateCarrotRabbitSlotExchange()
	{
		RabbitsVsLocationSlotExchangeValue = Math.Truncate(currentCarrotValuePerSecond * locationFillTime / (currentLocationLevelProperties.rabbitsSlots * currentRabbitVsCarrotExchangeValue));
		if (RabbitsVsLocationSlotExchangeValue < 1.0)
		{
			RabbitsVsLocationSlotExchangeValue = 1.0;
		}
		if (RabbitsVsLocationSlotExchangeValue > currentLocationLevelProperties.maxRabbitsOnSlot)
		{
			RabbitsVsLocationSlotExchangeValue = currentLocationLevelProperties.maxRabbitsOnSlot;
		}
		currentLocationRabbitSlotVsCarrotExchangeValue = RabbitsVsLocationSlotExchangeValue * currentRabbitVsCarrotExchangeValue;
	}

	/// <summary>
	/// Resets the technology factors to neutral (multipliers 1, summands 0) and rebuilds them from
	/// every technology, also recounting TotalTechnologiesLevel from zero. It then rebuilds the
	/// booster factors and the final rates, so after a technology change this whole method must
	/// run, not CalculateFactors alone.
	/// </summary>
	public void CalculateTechnologiesFactors()
	{
		technologisCarrotPerSecMultiplierFactor = 1.0;
		technologisCarrotPerSecSummandFactor = 0.0;
		technologisCarrotPerClickMultiplierFactor = 1.0;
		technologisCarrotPerClickSummandFactor = 0.0;
		Root.Instance.technologiesController.TotalTechnologiesLevel = 0;
		foreach (TechnologiesController.TechnologyItem technology in Root.Instance.technologiesController.items.Values)
		{
			Root.Instance.technologiesController.TotalTechnologiesLevel += technology.level;
			switch (technology.technologyTypeRecord.factorTargetType)
			{
			case ETechnologyFactorTargetType.carrots_per_sec:
				switch (technology.technologyTypeRecord.factorType)
				{
				case ETechnologyFactorType.multiplier:
					// A multiplier of zero or less counts as 1, so an unlevelled technology cannot
					// zero the income; multipliers 2 and 1.5 combine to 3, while summands simply
					// add.
					technologisCarrotPerSecMultiplierFactor *= ((technology.CurrentLevelFactorWithAdditionalTechnologies > 0.0) ? technology.CurrentLevelFactorWithAdditionalTechnologies : 1.0);
					break;
				case ETechnologyFactorType.summand:
					technologisCarrotPerSecSummandFactor += technology.CurrentLevelFactorWithAdditionalTechnologies;
					break;
				}
				break;
			case ETechnologyFactorTargetType.carrots_per_click:
				switch (technology.technologyTypeRecord.factorType)
				{
				case ETechnologyFactorType.multiplier:
					technologisCarrotPerClickMultiplierFactor *= ((technology.CurrentLevelFactorWithAdditionalTechnologies > 0.0) ? technology.CurrentLevelFactorWithAdditionalTechnologies : 1.0);
					break;
				case ETechnologyFactorType.summand:
					technologisCarrotPerClickSummandFactor += technology.CurrentLevelFactorWithAdditionalTechnologies;
					break;
				}
				break;
			}
		}
		CalculateTemporaryBoostersFactors();
		CalculateFactors();
		Root.Instance.technologiesController.CheckTechnologiesAchievement();
	}

	/// <summary>
	/// Roulette fields are written only while the bonus is active, and the free-attempt time only
	/// when set; dates use ToBinary, which UpdateFromPacket reverses with FromBinary.
	/// </summary>
	public TMsg_ResourcesController GetProtoClass()
	{
		TMsg_ResourcesController msg = new TMsg_ResourcesController
		{
			carrotCount = Carrot,
			carrotForLevelUp = carrotForLevelUp,
			goldCount = Gold,
			rabbitsCount = Rabbits,
			rabbitsTotal = RabbitsTotal,
			resourceTarget = (int)resourcesTarget,
			currentLocationLevel = currentLocationLevel,
			currentMiniGameAttempts = MiniGameAttemptsCount,
			isMiniGameAtteptInfinity = isMiniGameAttemptsInfinity,
			filledLocationSlots = FilledSlotsOnLocation,
			locationCarrotCount = LocationCarrot,
			ufoCountCatched = UfoCatchedCount
		};
		if (IsRouletteBonusActive())
		{
			msg.currentRouletteBonusPackId = rouletteBonusPack.id;
			msg.currentRouletteBonusId = rouletteBonus.id;
			msg.currentRouletteBonusDtEnd = dt_roulette_bonus_end.ToBinary();
		}
		if (miniGameFreeAttemptDt.HasValue)
		{
			msg.nextMiniGameFreeAttemptDt = miniGameFreeAttemptDt.Value.ToBinary();
		}
		return msg;
	}

	/// <summary>
	/// Clears the roulette bonus first, so a message without roulette fields leaves it inactive.
	/// Values go through the setters, so change events fire. Rabbits are truncated to a whole
	/// number. SwitchToLevelWithoutCamera applies the saved level's properties and slot exchange.
	/// </summary>
	public void UpdateFromPacket(TMsg_ResourcesController msg)
	{
		dt_roulette_bonus_end = DateTime.UtcNow;
		rouletteBonus = null;
		rouletteBonusPack = null;
		Carrot = msg.carrotCount;
		carrotForLevelUp = msg.carrotForLevelUp;
		Gold = msg.goldCount;
		Rabbits = Math.Truncate(msg.rabbitsCount);
		FilledSlotsOnLocation = msg.filledLocationSlots;
		RabbitsTotal = msg.rabbitsTotal;
		LocationCarrot = msg.locationCarrotCount;
		resourcesTarget = (EResourcesTarget)msg.resourceTarget;
		currentLocationLevel = msg.currentLocationLevel;
		SwitchToLevelWithoutCamera(currentLocationLevel);
		UfoCatchedCount = msg.ufoCountCatched;
		if (msg.currentRouletteBonusDtEndSpecified)
		{
			dt_roulette_bonus_end = DateTime.FromBinary(msg.currentRouletteBonusDtEnd);
			// TryGetValue leaves the field null when the id is unknown, which keeps
			// IsRouletteBonusActive false.
			ClickerClient.MainBase.Instance.sale_packs._sale_packs.TryGetValue(msg.currentRouletteBonusPackId, out rouletteBonusPack);
			ClickerClient.MainBase.Instance.roulette_bonuses._records.TryGetValue(msg.currentRouletteBonusId, out rouletteBonus);
		}
		MiniGameAttemptsCount = msg.currentMiniGameAttempts;
		MiniGameAttemptsInfinity = msg.isMiniGameAtteptInfinity;
		if (msg.nextMiniGameFreeAttemptDtSpecified)
		{
			miniGameFreeAttemptDt = DateTime.FromBinary(msg.nextMiniGameFreeAttemptDt);
		}
		else
		{
			miniGameFreeAttemptDt = null;
		}
	}

	/// <summary>
	/// Rebuilds the booster factors from only the boosters in the use state, with the same rule as
	/// technologies for multipliers of zero or less. Any per-click booster in use counts as mega
	/// click; its end time comes from the first one in dictionary enumeration order.
	/// </summary>
	public void CalculateTemporaryBoostersFactors()
	{
		bool isMegaClickFound = false;
		temporaryBoosterCarrotPerSecMultiplierFactor = 1.0;
		temporaryBoosterCarrotPerSecSummandFactor = 0.0;
		temporaryBoosterCarrotPerClickMultiplierFactor = 1.0;
		temporaryBoosterCarrotPerClickSummandFactor = 0.0;
		foreach (TechnologiesController.TemporaryBoosterItem booster in Root.Instance.technologiesController.temporary_boosters.Values)
		{
			if (booster.state != ETemporaryBoosterState.use)
			{
				continue;
			}
			switch (booster.boosterTypeRecord.factorTargetType)
			{
			case ETechnologyFactorTargetType.carrots_per_sec:
				switch (booster.boosterTypeRecord.factorType)
				{
				case ETechnologyFactorType.multiplier:
					temporaryBoosterCarrotPerSecMultiplierFactor *= ((booster.CurrentLevelFactor > 0.0) ? booster.CurrentLevelFactor : 1.0);
					break;
				case ETechnologyFactorType.summand:
					temporaryBoosterCarrotPerSecSummandFactor += booster.CurrentLevelFactor;
					break;
				}
				break;
			case ETechnologyFactorTargetType.carrots_per_click:
				switch (booster.boosterTypeRecord.factorType)
				{
				case ETechnologyFactorType.multiplier:
					temporaryBoosterCarrotPerClickMultiplierFactor *= ((booster.CurrentLevelFactor > 0.0) ? booster.CurrentLevelFactor : 1.0);
					if (!isMegaClickFound)
					{
						isMegaClickFound = true;
						dtMegaClickEnd = booster.actionDateTimeEnd;
					}
					break;
				case ETechnologyFactorType.summand:
					temporaryBoosterCarrotPerClickSummandFactor += booster.CurrentLevelFactor;
					if (!isMegaClickFound)
					{
						isMegaClickFound = true;
						dtMegaClickEnd = booster.actionDateTimeEnd;
					}
					break;
				}
				break;
			}
		}
		// onMegaClickActivateChange fires only when the active state flips, not on every
		// recompute.
		if (IsMegaClickActive != isMegaClickFound)
		{
			IsMegaClickActive = isMegaClickFound;
			if (onMegaClickActivateChange != null)
			{
				onMegaClickActivateChange();
			}
		}
	}

	/// <summary>
	/// Adds per-second income scaled by the elapsed time, e.g. 4 carrots/sec over 0.5 s adds 2,
	/// marked as auto so it stays out of the click statistics.
	/// </summary>
	public void Tick(double deltaTime)
	{
		AddCarrotDelta(currentCarrotValuePerSecond * deltaTime, true);
		if (Time.time >= miniGameFreeAttemptsCheckTimer)
		{
			CheckMiniGameFreeAttemptDt();
		}
		// Once a second the window shifts left and the last second's clicks are appended, e.g.
		// [3,6,0] with 9 new becomes [6,0,9], giving an average of 5.
		if (timerClicksPerSec < Time.time)
		{
			for (int i = 1; i < clicksPerSec.Count; i++)
			{
				clicksPerSec[i - 1] = clicksPerSec[i];
			}
			clicksPerSec[clicksPerSec.Count - 1] = lastSecondClicksValue;
			lastSecondClicksValue = 0.0;
			timerClicksPerSec = Time.time + 1f;
			CarrotsForClickPerSecondAvg = 0.0;
			foreach (double item in clicksPerSec)
			{
				CarrotsForClickPerSecondAvg += item;
			}
			CarrotsForClickPerSecondAvg /= clicksPerSec.Count;
		}
		if (onTick != null)
		{
			onTick();
		}
	}

	/// <summary>
	/// A negative value lowers Rabbits but leaves RabbitsTotal untouched.
	/// </summary>
	public void IncOrDecRabbitsValue(double value)
	{
		if (value > 0.0)
		{
			RabbitsTotal += value;
		}
		Rabbits += value;
	}

	/// <summary>
	/// Runs after every carrot gain and converts pooled carrots by the current target; only the
	/// rabbits and new_level targets do anything here.
	/// </summary>
	private void ResourcesExchangeCalculate()
	{
		switch (resourcesTarget)
		{
		case EResourcesTarget.rabbits:
			if (LocationCarrot >= currentLocationRabbitSlotVsCarrotExchangeValue)
			{
				// Fills whole slots, capped by the free ones. Example: 1300 location carrots at
				// 600 per slot with 1 free slot fills 1, leaving 700, which is then zeroed because
				// every slot is full.
				double slotsToFill = Math.Truncate(LocationCarrot / currentLocationRabbitSlotVsCarrotExchangeValue);
				slotsToFill = Math.Min(slotsToFill, currentLocationLevelProperties.rabbitsSlots - FilledSlotsOnLocation);
				if (slotsToFill < 0.0)
				{
					slotsToFill = 0.0;
				}
				LocationCarrot -= slotsToFill * currentLocationRabbitSlotVsCarrotExchangeValue;
				FilledSlotsOnLocation += (int)slotsToFill;
				if (IsRabbitsMaxValue() || LocationCarrot < 0.0)
				{
					LocationCarrot = 0.0;
				}
			}
			if (Carrot >= currentRabbitVsCarrotExchangeValue)
			{
				// Whole rabbits only: 130 carrots at 20 per rabbit buys 6 and leaves 10.
				double newRabbits = Math.Truncate(Carrot / currentRabbitVsCarrotExchangeValue);
				Carrot -= newRabbits * currentRabbitVsCarrotExchangeValue;
				IncOrDecRabbitsValue(newRabbits);
			}
			break;
		case EResourcesTarget.new_level:
		{
			double carrotForNextLevelUp = currentLocationLevelProperties.carrotForNextLevelUp;
			// Overflow above the threshold returns to the main pools and the pool is pinned at the
			// threshold; with a threshold of 1000 and a pool of 1030, 30 goes to Carrot. The
			// target then falls back to rabbits.
			if (carrotForLevelUp >= carrotForNextLevelUp)
			{
				AddMainCarrotDelta(carrotForLevelUp - carrotForNextLevelUp);
				carrotForLevelUp = carrotForNextLevelUp;
				if (onOneOfCarrotValueAchieved != null)
				{
					onOneOfCarrotValueAchieved();
				}
				resourcesTarget = EResourcesTarget.rabbits;
				CheckCountLevelUpForTutorial();
			}
			break;
		}
		}
	}

	public void CheckCountLevelUpForTutorial()
	{
		if (isNewLocationLevelAchieved && !Root.Instance.tutorialController.SecondCarrotTargetSwitch && GameGUI.Instance != null)
		{
			GameGUI.Instance.moveControlsPanel.swipePanel.ShowForMainButton(false);
			GameGUI.Instance.helpPanel.OnTutorialChange();
		}
	}

	/// <summary>
	/// Marked as not auto, so the click counts toward the click-rate window.
	/// </summary>
	public void OnButtonClick()
	{
		AddCarrotDelta(currentCarrotValuePerClick, false);
		ResourcesExchangeCalculate();
	}

	public void AddCarrotDelta(double delta, bool isAutoSpawn)
	{
		switch (resourcesTarget)
		{
		case EResourcesTarget.rabbits:
			AddMainCarrotDelta(delta);
			break;
		case EResourcesTarget.new_level:
			carrotForLevelUp += delta;
			break;
		// A remainder of negative infinity only switches the target back; a non-negative remainder
		// is overflow added to the main pools; any other negative value leaves the target on the
		// booster.
		case EResourcesTarget.temporary_booster:
		{
			double remainedDelta = 0.0;
			Root.Instance.technologiesController.AddCarrotToTemporaryBooster(delta, out remainedDelta);
			if (remainedDelta == double.NegativeInfinity)
			{
				resourcesTarget = EResourcesTarget.rabbits;
			}
			else if (remainedDelta >= 0.0)
			{
				AddMainCarrotDelta(remainedDelta);
				resourcesTarget = EResourcesTarget.rabbits;
			}
			break;
		}
		}
		ResourcesExchangeCalculate();
		// Counts the full delta whatever pool received it.
		carrotsAddedAfterSomeTime += delta;
		if (onAddCarrotDelta != null)
		{
			onAddCarrotDelta(isAutoSpawn, delta);
		}
		if (!isAutoSpawn)
		{
			lastSecondClicksValue += delta;
		}
	}

	/// <summary>
	/// LocationCarrot grows only while a slot is free, so carrots earned with a full location never
	/// fill slots later.
	/// </summary>
	private void AddMainCarrotDelta(double delta)
	{
		Carrot += delta;
		if (!IsRabbitsMaxValue())
		{
			LocationCarrot += delta;
		}
	}

	public void SwitchResourcesToLevelUp()
	{
		if (isNewLocationLevelAchieved)
		{
			SwitchToNextLevel();
		}
		else
		{
			resourcesTarget = EResourcesTarget.new_level;
		}
	}

	public void AddLocationRabbits(int count)
	{
		// Clamped to [0, rabbitsSlots]; RabbitsTotal still adds the full count.
		FilledSlotsOnLocation = Mathf.Clamp(FilledSlotsOnLocation + count, 0, currentLocationLevelProperties.rabbitsSlots);
		RabbitsTotal += count;
	}

	public bool IsRabbitsMaxValue()
	{
		// Exact equality with the level's slot count.
		return FilledSlotsOnLocation == currentLocationLevelProperties.rabbitsSlots;
	}

	/// <summary>
	/// Simulates hours of income in one step. Fails without charging if gold is short, which also
	/// opens the store. Boosters in use that end inside the warp are collected; every other
	/// booster's end time moves earlier by the whole warp. Each ending booster then runs its
	/// remaining time at current factors before turning idle, and the leftover warp time is ticked
	/// at the final factors.
	/// </summary>
	public bool WarpTime(int hours, out double carrotsCount)
	{
		int timeWarpCost = GetTimeWarpCost(hours);
		carrotsCount = 0.0;
		if (!CheckGoldEnought(timeWarpCost))
		{
			return false;
		}
		carrotsAddedAfterSomeTime = 0.0;
		Gold -= timeWarpCost;
		List<TechnologiesController.TemporaryBoosterItem> endingBoosters = new List<TechnologiesController.TemporaryBoosterItem>();
		TimeSpan warpTimeLeft = TimeSpan.FromSeconds(hours * 60.0 * 60.0);
		foreach (TechnologiesController.TemporaryBoosterItem booster in Root.Instance.technologiesController.temporary_boosters.Values)
		{
			if (booster.state == ETemporaryBoosterState.use && booster.GetActionDurationTimeToEnd() < warpTimeLeft)
			{
				endingBoosters.Add(booster);
				continue;
			}
			booster.actionDateTimeEnd -= warpTimeLeft;
		}
		endingBoosters.Sort(Root.Instance.temporaryItemsWarpComparer);
		TimeSpan passedTime = TimeSpan.Zero;
		foreach (TechnologiesController.TemporaryBoosterItem item in endingBoosters)
		{
			// Shifts the booster by the time already simulated: with A at 10 minutes and B at 25
			// minutes, after A runs, B's end moves 10 minutes earlier, leaving 15.
			item.actionDateTimeEnd -= passedTime;
			TimeSpan actionDurationTimeToEnd = item.GetActionDurationTimeToEnd();
			// Factors are rebuilt while this booster is still in use, so its segment earns at a
			// rate that includes it.
			Root.Instance.resourcesController.CalculateTemporaryBoostersFactors();
			Root.Instance.resourcesController.CalculateFactors();
			passedTime += actionDurationTimeToEnd;
			warpTimeLeft -= actionDurationTimeToEnd;
			item.actionDateTimeEnd = DateTime.UtcNow;
			Tick(actionDurationTimeToEnd.TotalSeconds);
			item.state = ETemporaryBoosterState.idle;
			// Starts the cooldown at the booster's simulated end: now plus recoil time minus the
			// warp still left.
			item.actionDateTimeEnd = item.actionDateTimeEnd + TimeSpan.FromSeconds(item.boosterTypeRecord.recoilTime) - warpTimeLeft;
			item.Tick();
		}
		CalculateTemporaryBoostersFactors();
		CalculateFactors();
		Tick(warpTimeLeft.TotalSeconds);
		carrotsCount = carrotsAddedAfterSomeTime;
		return true;
	}

	/// <summary>
	/// Hourly price falls with length: 1→25, 2→50, 3→70, 4→90, 6→120, 8→140, 10→150, and 11 or 12
	/// cost 150. Any other count costs 5 per hour, so 24 costs 120 and 0 costs 0.
	/// </summary>
	public int GetTimeWarpCost(int hours)
	{
		switch (hours)
		{
		case 1:
		case 2:
			return 25 * hours;
		case 3:
		case 4:
			return 50 + 20 * (hours - 2);
		case 5:
		case 6:
			return 90 + 15 * (hours - 4);
		case 7:
		case 8:
			return 120 + 10 * (hours - 6);
		case 9:
		case 10:
			return 140 + 5 * (hours - 8);
		case 11:
		case 12:
			return 150;
		default:
			return hours * 5;
		}
	}

	public bool IsRouletteBonusActive()
	{
		// Active only while both records are present and the end time, in UTC, has not passed.
		return rouletteBonusPack != null && rouletteBonus != null && dt_roulette_bonus_end >= DateTime.UtcNow;
	}

	public bool IsMiniGameAvailable()
	{
		if (MiniGameAttemptsCount > 0 || MiniGameAttemptsInfinity)
		{
			return true;
		}
		Debug.Log("Not enoght atteps to play minigame");
		return false;
	}

	public void DecMiniGameAttempt()
	{
		// Has no effect while attempts are infinite. Reaching zero starts a 4-hour wait unless a
		// future wait is already pending, and the state is saved.
		if (!isMiniGameAttemptsInfinity)
		{
			MiniGameAttemptsCount--;
			if (miniGameAttmpsCount == 0 && (!miniGameFreeAttemptDt.HasValue || miniGameFreeAttemptDt < DateTime.UtcNow))
			{
				miniGameFreeAttemptDt = DateTime.UtcNow + TimeSpan.FromHours(4.0);
			}
			Debug.Log("miniGameAttmpsCount: " + miniGameAttmpsCount);
			Root.SaveData(false);
		}
	}

	/// <summary>
	/// Called from Tick at most once per second. Holding attempts clears any pending wait. With
	/// none left and no wait or an expired one, 3 attempts are granted at once and the wait is
	/// cleared.
	/// </summary>
	private void CheckMiniGameFreeAttemptDt()
	{
		miniGameFreeAttemptsCheckTimer = Time.time + 1f;
		if ((MiniGameAttemptsCount > 0 || isMiniGameAttemptsInfinity) && miniGameFreeAttemptDt.HasValue)
		{
			miniGameFreeAttemptDt = null;
			Root.SaveData(false);
		}
		else if ((!miniGameFreeAttemptDt.HasValue || miniGameFreeAttemptDt < DateTime.UtcNow) && !isMiniGameAttemptsInfinity && MiniGameAttemptsCount == 0)
		{
			AddFreeAttempts();
			miniGameFreeAttemptDt = null;
			Root.SaveData(false);
		}
	}

	public void AddFreeAttempts()
	{
		MiniGameAttemptsCount += 3;
	}

	/// <summary>
	/// Opens the store as a side effect when gold is short.
	/// </summary>
	public bool CheckGoldEnought(int count)
	{
		if (Gold < count)
		{
			GameGUI.Instance.storeWindow.Open();
			return false;
		}
		return true;
	}

	public void CheckUfoCatchedForTutorial()
	{
		// Fires once: the tutorial flag stops it after the third catch.
		if (UfoCatchedCount >= 3 && !Root.Instance.tutorialController.CatchedNeededUfoCount)
		{
			Root.Instance.tutorialController.CatchedNeededUfoCount = true;
			GameGUI.Instance.firstUfoUnlock.Activate();
		}
	}
}
