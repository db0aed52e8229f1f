/*
 * Drives the time machine dial, which has twelve sectors set 30 degrees apart. Pressing or
 * dragging on the background picks a sector, and that sector sets both the hours to warp and the
 * cost. The warp button asks the resources controller to warp that many hours. On success State
 * goes to work: the window shakes, the pointer, warp button and close button hide, and a timer
 * starts. When it runs out, OnUpdateTick plays the flash once. Closing returns State to idle, and
 * a user close is refused while working.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITimeMachineWindow : UIWindowSimple
{
	public UIButton buttonWarp;
	public UILabel labelCost;

	public GameObject timeMachineItemPrefab;
	public GameObject sectorsContent;
	public GameObject backgroundEvents;
	public UILabel labelTime;
	public Transform sectorsPointer;
	public GameObject carrotPrefab;
	public GameObject carrotsContent;
	public UnityEngine.Events.UnityAction onStateChange;
	public Transform[] randomPoints;
	public UITimeMachineFlash flash;
	public UIShake shake;
	public UIButtonWarp buttonWarpAnimation;
	public UIDynamicText carrotsAfterUseTimeMachine;
	public Dictionary<int, UITimeMachineItem> sectors = new Dictionary<int, UITimeMachineItem>();
	public int carrotsCount = 20;
	public float workTime = 6f;
	private int cost;
	private int currentSector = 1;
    private int hours;
	private int lastSector = 1;
	private ETimeMachineState _state;
	private float workTimer;
	private bool flashStarted = false;

	/// <summary>
	/// The setter calls OnStateChange only when the value actually changes, so assigning the
	/// current state does nothing.
	/// </summary>
	public ETimeMachineState State
	{
		get
		{
			return _state;
		}
		set
		{
			if (_state != value)
			{
				_state = value;
				OnStateChange();
			}
		}
	}

	protected override void OnStart()
	{
		base.OnStart();
		// The carrot counter finishes filling 0.3 seconds before the work time ends.
		carrotsAfterUseTimeMachine.timeToFill = workTime - 0.3f;
		for (int i = 1; i <= 12; i++)
		{
			var sector = NGUITools.AddChild(sectorsContent, timeMachineItemPrefab).GetComponent<UITimeMachineItem>();
			sector.index = i;
			// Sector i is centred at i*30-15 degrees clockwise, so sector 1 sits at -15 and sector
			// 12 at -345.
			sector.transform.localRotation = Quaternion.Euler(0f, 0f, -(i * 30 - 15));
			sector.gameObject.name += "_" + i.ToString("00");
            sectors.Add(i, sector);
		}

		for (int i = 0; i < carrotsCount; i++)
		{
			var carrot = NGUITools.AddChild(carrotsContent, carrotPrefab).GetComponent<UITimeMachineCarrotItem>();
			carrot.Init(this);
		}

		EventDelegate.Add(buttonWarp.onClick, OnButtonWarpClick);
		var trigger = backgroundEvents.AddComponent<UIEventTrigger>();
		EventDelegate.Add(trigger.onPress, OnBackgroundMouseDown);
		EventDelegate.Add(trigger.onDrag, OnBackgroundDrag);
		// Draws the starting sector 1 without playing the sector sound.
		SetSectors(false);
	    
	}

	void OnButtonWarpClick()
	{
		if (State == ETimeMachineState.work)
		{
			return;
		}
        double carrots = 0;
	    // The carrot count from WarpTime is shown whether or not the warp went ahead.
	    bool useWarpTime = Root.Instance.resourcesController.WarpTime(hours, out carrots);
        if (useWarpTime)
		{
			State = ETimeMachineState.work;
		}
        carrotsAfterUseTimeMachine.Set(carrots);
    }

    void OnBackgroundMouseDown()
	{
		SetPointerProcess();
	}

	void OnBackgroundDrag()
	{
		SetPointerProcess();
	}

	void SetPointerProcess()
	{
		if (State == ETimeMachineState.work)
		{
			return;
		}

		Vector2 direction = sectorsContent.transform.parent.InverseTransformPoint(UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition));
		Vector2 axis = sectorsContent.transform.localPosition;
		float sign = Mathf.Sign(direction.x);
		// Vector2.Angle is unsigned, so the sign of x is kept to tell the two halves of the dial
		// apart.
		float angle = Vector2.Angle(axis, direction); // only in 0-180 degree gap

		if (sign < 0)
		{
			// Points left of centre map to 180-360, giving a clockwise angle; 100 degrees on the
			// left becomes 260.
			angle = 360 - angle;
		}

		// Picks the first sector whose upper edge exceeds the angle: 75 degrees gives sector 3,
		// which covers 60 to 90. An angle of exactly 360 matches none and keeps the previous
		// sector.
		for (int i = 1; i <= 12; i++)
		{
			if (angle < i * 30)
			{
				currentSector = i;
				break;
			}
		}

		if (currentSector != lastSector)
		{
			SetSectors();
		}
	}

	void SetSectors(bool playSound = true)
	{
		lastSector = currentSector;
        sectorsPointer.localRotation = Quaternion.Euler(0f, 0f, -(currentSector * 30 - 15));
		foreach (var sector in sectors.Values)
		{
			sector.SetImageActive(currentSector);
		}

        // Hours equal the sector number, from 1 to 12.
        hours = currentSector;
        cost = Root.Instance.resourcesController.GetTimeWarpCost(hours);
	    labelCost.text = cost.ToString();
		// The hour count is wrapped in NGUI colour markup before it goes into the localized format
		// string.
		labelTime.text = string.Format("UI.TimeMachineDescr".lang(), "[45BC40FF]" + hours + " [-]");
		buttonWarpAnimation.ChangeSector(currentSector);
		if (playSound)
		{
			AudioController.PlayUISound(AudioController.SoundList.timeMachineSectorSet);
		}

	}

	void OnStateChange()
	{
		if (onStateChange != null)
		{
			onStateChange();
		}

		switch (State)
		{
			case ETimeMachineState.idle:
				shake.Stop();
				break;
			case ETimeMachineState.work:
				shake.Play();
				flashStarted = false;
				workTimer = Time.time + workTime;
				AudioController.PlayUISound(AudioController.SoundList.timeMachineWorkSound);
				break;
		}

		// The pointer, the warp button and the close button are usable only while idle.
		NGUITools.SetActive(sectorsPointer.gameObject, State == ETimeMachineState.idle);
		buttonWarp.isEnabled = State == ETimeMachineState.idle;
		NGUITools.SetActive(buttonCloseWindow.gameObject, State == ETimeMachineState.idle);
	}

	public Transform GetRandomPointForCarrot()
	{
		// The upper bound of the int Range is exclusive, so any index drawn is valid, but the
		// array needs at least one point.
		return randomPoints[UnityEngine.Random.Range(0, randomPoints.Length)];  
	}

	protected override void OnUpdateTick()
	{
		base.OnUpdateTick();
		switch (State)
		{
			case ETimeMachineState.work:
				// flashStarted limits the flash and the return of the main theme to once per work
				// run.
				if (Time.time > workTimer && !flashStarted)
				{
					flashStarted = true;
					flash.Play();
					AudioController.Instance.PlayMainThemeSound();
				}
				break;
		}
	}

	protected override void OnCloseStart()
	{
		base.OnCloseStart();
		// Closing forces the idle state, which stops the shake and shows the controls again.
		State = ETimeMachineState.idle;
        AudioController.Instance.PlayMainThemeSound();
    }

	protected override void OnOpenStart()
	{
		base.OnOpenStart();
		AudioController.Instance.PlayTimeMachineSound();
        // Clears the carrot counter on every open.
        carrotsAfterUseTimeMachine.Set(0, true, true);
    }

    protected override void CloseByUser()
	{
		if (State == ETimeMachineState.work)
		{
			return;
		}
		base.CloseByUser();
	}

    public enum ETimeMachineState
	{
		idle,
		work
	}

}
