/*
 * Spins a bonus wheel to a target slot while stepping a highlight through the store packs. Init
 * builds one slot per roulette bonus record. Pulling the arm calls StartRoulette, which reads the
 * target bonus and pack from the resources controller, works out the scroll distance and the
 * number of pack steps, and enters roll. Update scrolls with damping and steps packs on a timer;
 * once both finish, the state becomes waiting_bonus_animation. While bonus_active, it polls once a
 * second and returns to idle when the bonus ends.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class UIRoulette : MonoBehaviour
{
	public enum ERouletteState
	{
		idle=1,
		roll=2,
		waiting_bonus_animation=3,
		bonus_active=4,
	}

	ERouletteState _state=ERouletteState.idle;

	/// <summary>
	/// Assigning a different value runs OnChangeState; assigning the same value does nothing.
	/// </summary>
	public ERouletteState State {
		get {
			return _state;
		}
		set {
			if (_state!=value) {
				_state = value;
				OnChangeState ();
			}
		}
	}

	public UIPanelEndless scrollViewEndless;

	public UIMyWrapContent wrapContent;
	public UILabel labelNextNumber;
	public GameObject bonusItemPrefab;

	public UIRouletteArm rouletteArm;

	public UnityAction onChangeState;

	[HideInInspector]
	public Transform targetPackTransform;
	[HideInInspector]
	public UIRouletteBonusItem targetSlot;

	public GameObject rouletteInactive;
	public UITimer uiTimer;

	public float maxSpeed = 2000f;
	public float minSpeed = 10f;
	public float dampedRange = 2f;
	public float packChangeDelayMax=1f;
	public float packChangeDelayMin=0.2f;
	public float packDampedRate=2f;

	/// <summary>
	/// These hold 1-based order numbers of the slot shown and the target slot; the pack pair works
	/// the same way over store packs.
	/// </summary>
	private int currentValue = 1;
	private int nextValue = 1;
	private int currentPackValue = 1;
	private int nextPackValue = 1;

	/// <summary>
	/// This is the scroll distance left in a roll; zero means the wheel has landed.
	/// </summary>
	private float additionalRotation=0;
	private int countMax = 0;
	private float oneFullRotationDegree;

	private Dictionary<int,UIStoreItem> storeItems=new Dictionary<int, UIStoreItem> ();
	private Dictionary<int,UIRouletteBonusItem> rouletteSlots=new Dictionary<int, UIRouletteBonusItem> ();

	private int packChangeSteps=0;
	private float timerForPackChange = 0;

	private float timerCheckRouletteReload=0;

	private bool isFirstValuesInit = true;
	void Start()
	{
		Init ();
		rouletteArm.onArmEndMoveDown = StartRoulette;
		SetTargetValues ();
		SetToTargetCell ();
		SetToTargetPack ();
        if(Root.Instance.resourcesController.IsRouletteBonusActive())
        {
            State= ERouletteState.bonus_active;
        }

        // Called directly because the setter skips OnChangeState when the state stays idle, so the
        // initial UI would otherwise not be set.
        OnChangeState();
	}

	public void Init()
	{
		countMax = 0;

		int prevValue = 0;
		int curValue = 0;
		int firstValue = 0;

		//создание колеса
		foreach(ClickerClient.MainBase.RouletteBonuses.RouletteBonusRecord record in ClickerClient.MainBase.Instance.roulette_bonuses._records.Values)
		{
			UIRouletteBonusItem slot = wrapContent.AddChild(wrapContent.gameObject,bonusItemPrefab,record.order_number).GetComponent<UIRouletteBonusItem>();
			slot.name += "_id:"+record.id.ToString("000");

			slot.labelBonusValue.text = record.bonus_value.ToString();

			if (countMax < record.order_number)
				countMax = record.order_number;

			// Slots are keyed by order number, and the coloring loop below reads keys 1 through
			// Count, so order numbers must run from 1 without gaps.
			rouletteSlots.Add (record.order_number, slot);
		}

		wrapContent.Reposition ();

		//установка цвета фона
		for (int i = 1; i <= rouletteSlots.Count; i++) {
			UIRouletteBonusItem slot = rouletteSlots[i];

			// Integer Random.Range excludes its upper bound, so the colors are 1 to 4.
			curValue=Random.Range(1,5);
			if(i==1)
			{
				firstValue = curValue;
			}
			// Rerolls until the color differs from the previous slot and, for the last slot, from
			// the first, because the wheel wraps around.
			while(prevValue==curValue || (i==rouletteSlots.Count && curValue==firstValue))
				curValue=Random.Range(1,5);

			prevValue = curValue;
			slot.backgroundSprite.spriteName = slot.spritePrefx + curValue;
		}


		// Scroll limits cover every slot plus half a cell; for example, itemSize 100 and countMax
		// 10 give -950 to 50.
		scrollViewEndless.minValues = new Vector3 (0, -(countMax * wrapContent.itemSize - (int)(wrapContent.itemSize / 2f)));
		scrollViewEndless.maxValues = new Vector3 (0, (int)(wrapContent.itemSize / 2f));

		currentValue = 1;
		nextValue = 1;
	}

	public void InitPacksList(Dictionary<int,UIStoreItem> packs)
	{
		foreach (UIStoreItem storeItem in packs.Values) {
			// Dictionary.Add throws on a duplicate roulette_order_number.
			storeItems.Add (storeItem.pack.roulette_order_number, storeItem);
		}
	}

	void SetTargetValues()
	{
		// With no chosen pack or bonus, every position falls back to 1.
		if ( Root.Instance.resourcesController.rouletteBonusPack == null
			||Root.Instance.resourcesController.rouletteBonus == null)
		{
			currentValue = 1;
			nextPackValue = 1;
			nextValue = 1;
			currentPackValue = 1;
		}
		else {
			if (!isFirstValuesInit)
				currentValue = nextValue;
			
			// The pack cycling starts from the pack shown, the previous target.
			currentPackValue = nextPackValue;

			nextPackValue = Root.Instance.resourcesController.rouletteBonusPack.roulette_order_number;
			nextValue = Root.Instance.resourcesController.rouletteBonus.order_number;

			// On the first call the wheel jumps straight to the target without spinning; later
			// calls start from the previous target.
			if (isFirstValuesInit) {
				isFirstValuesInit = false;
				currentValue = nextValue;
				SetToTargetCell ();
			}
		}

		// nextValue must be a key of rouletteSlots.
		targetSlot = rouletteSlots [nextValue];
	}

	void StartRoulette()
	{
		// Arm pulls during a roll or an active bonus are ignored.
		if (State != ERouletteState.idle)
			return;
		
		GameGUI.Instance.storeWindow.GetPackAndBonusOrderNumForRoulette ();
		SetTargetValues ();
		oneFullRotationDegree = countMax * wrapContent.itemSize;

		// Equal start and target give one full lap; otherwise the wheel moves forward, wrapping
		// past countMax. For example, with countMax 10, moving from 8 to 3 is (10-8)+3 = 5 cells.
		additionalRotation = oneFullRotationDegree;

		if (nextValue > currentValue) {
			additionalRotation = (nextValue - currentValue) * wrapContent.itemSize;
		} else if (nextValue < currentValue) {
			additionalRotation = ((countMax - currentValue) + nextValue) * wrapContent.itemSize;
		}

		// Adds 3 or 4 extra full laps.
		additionalRotation += Random.Range (3, 5) * countMax * wrapContent.itemSize;
		// Set now so that the final SetToTargetCell lands on the target.
		currentValue = nextValue;

		//смена паков
		packChangeSteps = Random.Range(6,9)*storeItems.Count;
		// The highlight cycles through all packs 6 to 8 times, then adds the forward distance to
		// the target pack, wrapping like the wheel.
		if (nextPackValue > currentPackValue) {
			packChangeSteps += (nextPackValue - currentPackValue);
		} else if (nextPackValue < currentPackValue) {
			packChangeSteps += ((storeItems.Count - currentPackValue) + nextPackValue);
		}

		string description = "pack_id: "+Root.Instance.resourcesController.rouletteBonusPack.id
			+"("+Root.Instance.resourcesController.rouletteBonusPack.number_carrots+")"+"bonus(id: "+Root.Instance.resourcesController.rouletteBonus.id+", num:" + Root.Instance.resourcesController.rouletteBonus.order_number + ", val:" + Root.Instance.resourcesController.rouletteBonus.bonus_value+")";
		labelNextNumber.text = description;
		Debug.LogWarning(description );

		State = ERouletteState.roll;

		AudioController.PlayUISound(AudioController.SoundList.rouletteStart, 1f, true, true, EClipType.none);
	}

	void Update()
	{
		switch (State) {
		case ERouletteState.roll:
			if (additionalRotation > 0) {
				float speed = 1;

				// Speed is maximal while more than dampedRange laps remain; below that it falls
				// with distance, floored at minSpeed. For example, with maxSpeed 2000, minSpeed
				// 10, dampedRange 2 and a 1000-unit lap, 1000 units left give 1010.
				if (additionalRotation > oneFullRotationDegree * dampedRange) {
					speed = maxSpeed;
				} else {
					speed = Mathf.Clamp (additionalRotation * maxSpeed / (oneFullRotationDegree * dampedRange), 0, maxSpeed-minSpeed)+minSpeed;
				}



				float offset = Time.deltaTime * speed;
				// The last step lands exactly: SetToTargetCell snaps the position, so nothing is
				// left to move.
				if (offset >= additionalRotation) {
					offset = 0;
					SetToTargetCell ();

				} else {
					additionalRotation -= offset;

				}

				scrollViewEndless.MoveRelative (new Vector3 (0, -offset));
			}

			if (packChangeSteps > 0 && timerForPackChange <= Time.time) {
				// The delay grows as steps run out. With min 0.2 and rate 2, two or more steps
				// wait 0.2s, and the last step waits 0.2/0.5 = 0.4s, capped at packChangeDelayMax.
				float delay=Mathf.Clamp(packChangeDelayMin / Mathf.Clamp01(packChangeSteps/packDampedRate),packChangeDelayMin,packChangeDelayMax);
				packChangeSteps--;
				int repeats=0;
				// Moves the highlight to the next pack through GameUtils.RepeatInt over 1 to
				// storeItems.Count.
				currentPackValue = GameUtils.RepeatInt (1, storeItems.Count, currentPackValue+1, out repeats);
				timerForPackChange = Time.time + delay;
				SetToCurrentPack ();
				if (packChangeSteps == 0) {
					// The last step snaps to the target pack, which may end the roll through
					// CheckRouletteState.
					SetToTargetPack ();
					timerForPackChange = 0;
				}
			}

			break;
		case ERouletteState.bonus_active:
			if(timerCheckRouletteReload<=Time.time)
			{
				CheckRouletteBonusState();
			}
			break;
		}
	}

    void CheckRouletteBonusState()
    {
        // Schedules the next check one second later.
        timerCheckRouletteReload = Time.time + 1;
        if (!Root.Instance.resourcesController.IsRouletteBonusActive())
        {
            Restart();
        }

    }

	void SetToCurrentPack()
	{
		targetPackTransform = storeItems [currentPackValue].transform;
        bool isBonusActive = Root.Instance.resourcesController.IsRouletteBonusActive();
        foreach (UIStoreItem storeItem in storeItems.Values)
        {
            // Only the current pack shows the bonus state, and only while a roulette bonus is
            // active.
            storeItem.SetBonusState(storeItem.pack.roulette_order_number == currentPackValue && isBonusActive);
        }
	}

	void SetToTargetPack()
	{
		currentPackValue = nextPackValue;
		packChangeSteps = 0;
		SetToCurrentPack ();
		CheckRouletteState ();
	}

	void SetToTargetCell()
	{
		additionalRotation = 0;
		// Cell n sits at y = -(n-1)*itemSize, so cell 1 is at 0.
		scrollViewEndless.SetPosition(new Vector3(0,-((currentValue-1)*wrapContent.itemSize)));
		CheckRouletteState ();
	}

	void OnDisable()
	{
		SetToTargetCell ();
		SetToTargetPack ();
        // Disabling snaps the wheel and packs to their targets and skips the bonus animation.
        if(State==ERouletteState.waiting_bonus_animation)
        {
            State = ERouletteState.bonus_active;
        }
	}

	void CheckRouletteState()
	{
		// Both snap methods call this, so whichever of the spin and the pack cycling finishes last
		// moves the roll on.
		if(additionalRotation==0 && packChangeSteps==0 && State==ERouletteState.roll)
			State=ERouletteState.waiting_bonus_animation;
	}

	void Restart()
	{
		State = ERouletteState.idle;
	}

	public void OnChangeState()
	{
		wrapContent.transform.parent.gameObject.SetActive (State != ERouletteState.bonus_active);
		rouletteInactive.SetActive (State == ERouletteState.bonus_active);
		uiTimer.SetActive (State == ERouletteState.bonus_active);

		switch (State) {
		case ERouletteState.bonus_active:
			// The timer sits at y 240 for packs numbered above 3 and at -180 otherwise.
			uiTimer.transform.localPosition=  new Vector3(0, (currentPackValue>3? 240:-180));
			uiTimer.Set (Root.Instance.resourcesController.dt_roulette_bonus_end);
			break;
		case ERouletteState.idle:
			SetToTargetPack ();
			SetToTargetCell ();
			break;
		}

		if(onChangeState!=null)
			onChangeState ();
	}

	void LateUpdate()
	{
		
	}
}
