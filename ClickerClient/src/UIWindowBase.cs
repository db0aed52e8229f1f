using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// State runs closed, opening, opened, closing, closed. Open works only from closed and Close only
/// from opened. Subclasses must call OnOpenEnd and OnCloseEnd to finish each step.
/// </summary>
public abstract class UIWindowBase : MonoBehaviour
{
    /// <summary>
    /// Instance ids of open windows, in the order they were opened. Escape closes only the last
    /// one.
    /// </summary>
    public static List<int> openWindows = new List<int>();
    /// <summary>
    /// The frame whose Escape an open window has taken already.
    /// </summary>
    private static int escapeFrame = -1;
	public UIButton buttonCloseWindow;
	public UIWidget background;
	public bool hideLocationsOnOpen; 

	private int id;
   
	public UnityEngine.Events.UnityAction onWindowOpened;
	public UnityEngine.Events.UnityAction onWindowClosed;

	public AudioClip openClip, closeClip;
	public int dept = 10;
    public EWindowState state = EWindowState.closed;

	public bool isClosable = true;
	public bool isPlaySounds = true;

	protected virtual void OnStart() 
	{
		if (buttonCloseWindow != null)
		{
			EventDelegate.Add(buttonCloseWindow.onClick, CloseByUser);
		}

		if(background != null)
		{
		    var trigger = background.gameObject.AddComponent<UIEventTrigger>();

            EventDelegate.Add(trigger.onClick, CloseByUser);
        }
	}

	protected virtual void CloseByUser()
	{
		if (!isClosable)
		{
			return;
		}

		Close();
	}

	protected virtual void OnAwake() { }
	protected virtual void OnUpdateTick() { }

    public void Open()
    {
        if (state != EWindowState.closed)
        {
            return;
        }

        OnOpenStart();
    }

    public void Close()
    {
        if (state != EWindowState.opened)
        {
            return;
        }

        OnCloseStart();
    }

	//Вызывается один раз прои вызове Open, поведения может переопределить
	protected virtual void OnOpenStart()
	{
	    NGUITools.SetActive(gameObject, true);
		AddToOpenWindows();
		state = EWindowState.opening;
        ScreenUtils.Instance.blurTransition.BlurShow();
		if (GameControl.IsCameraAtMainPlace && isPlaySounds)
		{
            AudioController.PlayUISound(openClip != null ? openClip : AudioController.SoundList.windowOpenDefault);
        }
	}

    //Вызывается один раз при пол вызове Close, поведения может переопределить
    protected virtual void OnCloseStart()
    {
        state = EWindowState.closing;
        ScreenUtils.Instance.blurTransition.BlurHide();
        if (GameControl.IsCameraAtMainPlace && isPlaySounds)
        {
            AudioController.PlayUISound(closeClip != null ? closeClip : AudioController.SoundList.windowCloseDefault);
        }
    }

	// Вызывается если поведение переопределило методы Open, Close, вызов OnOpenStart, OnCloseStart, чтобы оповестить
	// что окно открылось и закрылось
	protected virtual void OnOpenEnd()
    {
        state = EWindowState.opened;
		// One-shot: the callback is cleared after it runs, including any callback assigned from
		// inside it.
		if (onWindowOpened != null)
        {
            onWindowOpened();
            onWindowOpened = null;
        }
    }

    protected virtual void OnCloseEnd()
    {
        state = EWindowState.closed;
		RemoveFromOpenWindows();
		if (onWindowClosed != null)
		{
			onWindowClosed();
			onWindowClosed = null;
		}
		NGUITools.SetActive(gameObject, false);
    }

	
	/// <summary>
	/// Places child panels just above this window's depth while keeping their relative order. The
	/// minimum includes this panel's new depth. For example, dept 10 with children at 3 and 5 gives
	/// 11 and 13.
	/// </summary>
	protected void Start() 
	{
		UIPanel panel = GetComponent<UIPanel>();
		UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
		
		if (panel != null)
		{
			panel.depth = dept;
		}
		
		int minDepth = int.MaxValue;
		foreach (var childPanel in panels)
		{
			if (minDepth > childPanel.depth)
			{
				minDepth = childPanel.depth;
			}
		}
		
		foreach (var childPanel in panels)
		{
			if (childPanel == panel)
			{
				continue;
			}
			childPanel.depth =  dept + (childPanel.depth - minDepth) + 1;
		}

		OnStart();
	}

	protected void Awake()
	{
		id = GetInstanceID();
		OnAwake();
	}

	protected void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && escapeFrame != Time.frameCount)
		{
			// With an empty list, IndexOf's -1 equals Count-1, so every window passes. Close
			// ignores windows that are not opened. An open window takes the key for the frame, so
			// the one beneath a simple window, which leaves the list at once, stays open.
			if (openWindows.IndexOf(id) == openWindows.Count - 1 || id == 0)
			{
				if (state == EWindowState.opened)
					escapeFrame = Time.frameCount;
				CloseByUser();
			}
		}
		OnUpdateTick();
	}

	void RemoveFromOpenWindows()
	{
		if (openWindows.Contains(id))
		{
			openWindows.Remove(id);
		}
	}

	/// <summary>
	/// A deactivated window drops out of the list, so it never blocks Escape for the others.
	/// </summary>
	protected virtual void OnDisable()
	{
		RemoveFromOpenWindows();
	}

	void AddToOpenWindows()
	{
		// Non-positive ids are never listed.
		if (id <= 0)
		{
			return;
		}

		if (!openWindows.Contains(id))
		{
			openWindows.Add(id);
		}
	}
}
