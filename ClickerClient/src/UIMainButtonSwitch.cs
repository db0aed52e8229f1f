/*
 * Drives the main clicker button, whose toggle is dragged left or right to pick the resource
 * target and which switches between a compact and a full size. Drag release sets resourcesTarget
 * on the resources controller. Its onChangeResourceTarget event, subscribed in Start, recomputes
 * the toggle's rest position, and Update eases the toggle, the side sprites and the button width
 * toward their targets each frame. ChangeState and OnChangeStyle recompute those targets for each
 * size and show or hide the surrounding controls. A fast burst of clicks or a mega click expands
 * the button. Once the first rabbit is collected, it goes back to compact two seconds after
 * expanding, unless a mega click is active.
 */
using UnityEngine;
using GameDataEditor;

/// <summary>
/// Переключатель кросики-зайчики (big\ little).
/// </summary>
public class UIMainButtonSwitch : MonoBehaviour
{
    public float compactScreenSizeFactor = 0.62f;
    public float fullScreenSizeFactor = 0.98f;
    public Transform mainToggle;
    public Transform leftSprite;
    public Transform rightSprite;
    public UIWidget mainButtonWidget;
    public float toggleReturnSpeed = 100f;

    /// <summary>
    /// Half-range of the toggle's x travel. OnChangeStyle sets it to 14% of the virtual width when
    /// compact and 25% when full; a virtual width of 720 gives 100 and 180.
    /// </summary>
    private float maxAbsDimention = 150f;
    private float buttonSize;
    private float targetDimention;
    private bool isDrag;
    private bool isTargetAchieved;
    private bool isButtonSizeAchieved;
    /// <summary>
    /// Minimum accumulated drag, in virtual units, before the toggle moves at all.
    /// </summary>
    private float deltaSensivity = 20;
    private float nextTimeDrag;
    private float dragStartDimention;
    /// <summary>
    /// Time after which Update returns the full-size button to compact.
    /// </summary>
    private float timerToGoInCompactState;

    private bool isCompact = true;

    private bool leftAndRightSpritesAchieved;
    private float spritePositionX;

    private float buttonSizeFloat;

    /// <summary>
    /// clickCount holds the clicks since the last check. CheckClickTimer reads and clears it once
    /// clickTimer has passed.
    /// </summary>
    private int clickCount;
    private float clickTimer;

    private AudioClip lastPlayedClip;

    public UITimer timerClick;
    public UIMoveControl timerMoveControl;
    public GameObject druckenLabel;

    public bool IsCompactSize
    {
        get
        {
            return isCompact;
        }
    }

    /// <summary>
    /// Refuses to go compact while a mega click is active, so the full state lasts through it. An
    /// accepted call recomputes sizes and targets and restarts the toggle's easing.
    /// </summary>
    public void ChangeState(bool isCompact)
    {
        if (isCompact && Root.Instance.resourcesController.IsMegaClickActive)
        {
            return;
        }

        this.isCompact = isCompact;
        isTargetAchieved = false;
        OnChangeStyle();
    }
   
    void Awake()
    {
        UIEventTrigger trigger = gameObject.AddComponent<UIEventTrigger>();

        EventDelegate.Add(trigger.onDrag, OnDrag);
        EventDelegate.Add(trigger.onDragStart, OnDragStart);
        EventDelegate.Add(trigger.onDragEnd, OnDragEnd);
        EventDelegate.Add(trigger.onClick, OnMainClick);
    }

    private void OnMainClick()
    {
        GameGUI.Instance.OnButtonMainClick();
        // OnDrag ignores events for 0.1 s after each click, so a tap does not also drag the
        // toggle.
        nextTimeDrag = Time.time + 0.1f;
        clickCount += 1;
    }

    private void OnChangeStyle()
    {
        if (isCompact)
        {
            // Compact targets: with a virtual width of 720, maxAbsDimention is 100, the sprites
            // aim for ±219, and the button width aims for 446.4, reached as whole units in Update.
            maxAbsDimention = (int)(ScreenUtils.Instance.VirtualWidth * 0.14f);
            spritePositionX = (int)(0.305f * ScreenUtils.Instance.VirtualWidth);
            buttonSize = ScreenUtils.Instance.VirtualWidth * compactScreenSizeFactor;

            //показ кнопок настроек
            if (Root.Instance.tutorialController.FirstRabbitCollected)
            {
                GameGUI.Instance.moveControlsPanel.buttonSettings.Show();
                GameGUI.Instance.moveControlsPanel.buttonTechnologies.Show();
                GameGUI.Instance.moveControlsPanel.mutationsPanel.Show();

                if(Root.Instance.tutorialController.SecondCarrotTargetSwitch)
                {
                    GameGUI.Instance.moveControlsPanel.buttinTimeMachine.Show();
                }
            }

            //timer
            timerMoveControl.Hide();
        }
        else
        {
            maxAbsDimention = (int)(ScreenUtils.Instance.VirtualWidth * 0.25f);
            // Starts the two-second countdown that Update checks to return to compact.
            timerToGoInCompactState = Time.time + 2f;
            spritePositionX = (int)(0.6f * ScreenUtils.Instance.VirtualWidth);
            buttonSize = ScreenUtils.Instance.VirtualWidth * fullScreenSizeFactor;

            GameGUI.Instance.moveControlsPanel.buttonSettings.Hide();
            GameGUI.Instance.moveControlsPanel.buttonTechnologies.Hide();           

            // Only during a mega click are the mutations panel and time-machine button hidden and
            // the countdown shown with the mega click's end time.
            if (Root.Instance.resourcesController.IsMegaClickActive)
            {
                GameGUI.Instance.moveControlsPanel.mutationsPanel.Hide();
                GameGUI.Instance.moveControlsPanel.buttinTimeMachine.Hide();
                //timer
                timerMoveControl.Show();
                timerClick.Set(Root.Instance.resourcesController.dtMegaClickEnd);
            }
        }

        // Clearing these flags makes Update animate the sprites, width and toggle toward the new
        // targets. The width starts from the widget's current width.
        leftAndRightSpritesAchieved = false;

        isTargetAchieved = false;

        buttonSizeFloat = mainButtonWidget.width;
        isButtonSizeAchieved = false;

        // Re-derives targetDimention so the toggle's rest position uses the new maxAbsDimention.
        OnChangeResourceTarget();

        CheckDrucken();
    }

    //drucken for the first time and megaclick
    private void CheckDrucken()
    {
        // The label shows only in the full state, and then only during a mega click or after the
        // first main-button click and before the first rabbit spawns.
        NGUITools.SetActive(druckenLabel, 
            ( Root.Instance.resourcesController.IsMegaClickActive || ( Root.Instance.tutorialController.FirstClickMainButton && !Root.Instance.tutorialController.FirstRabbitSpawned ) )
            && !isCompact);
    }
    
    void Start()
    {
        isTargetAchieved = false;

        Root.Instance.resourcesController.onChangeResourceTarget += OnChangeResourceTarget;
        Root.Instance.resourcesController.onMegaClickActivateChange += OnMegaClickChange;
        // Run once here, so a mega click already active at startup expands the button at once.
        OnMegaClickChange();
    }

    void OnMegaClickChange()
    {
        if(Root.Instance.resourcesController.IsMegaClickActive)
        {
            ChangeState(false);
        }      
    }

    void Update()
    {
        // clickTimer starts at zero, so the first frame runs the check and opens the first
        // two-second window.
        if(clickTimer <= Time.time)
        {
            CheckClickTimer();
        }

        if (!leftAndRightSpritesAchieved)
        {
            Vector3 pos = rightSprite.localPosition;
            // Sprites move at twice the toggle's rate.
            pos.x = GameUtils.FromTo(pos.x, spritePositionX, toggleReturnSpeed * Time.deltaTime * 2f, out leftAndRightSpritesAchieved);
            rightSprite.localPosition = pos;

            // The left sprite mirrors the right one, taking the negated x.
            pos.x = -pos.x;
            leftSprite.localPosition = pos;
        }

        if (!isButtonSizeAchieved)
        {
            // The width steps in whole units; the eased value is truncated before being stored.
            buttonSizeFloat = (int)GameUtils.FromTo(mainButtonWidget.width, buttonSize, toggleReturnSpeed * Time.deltaTime * 2f, out isButtonSizeAchieved);
            mainButtonWidget.width = (int)buttonSizeFloat;
        }

        // ChangeState(!isCompact) always means ChangeState(true) here, because the condition
        // requires the full state.
        if(timerToGoInCompactState < Time.time && !isCompact && Root.Instance.tutorialController.FirstRabbitCollected)
        {
            ChangeState(!isCompact);
        }

        //toggle return
        if (isDrag || isTargetAchieved) return;
        // Runs only when no drag is holding the toggle and the toggle has not yet reached
        // targetDimention, easing it back to its rest position at toggleReturnSpeed per second.
        mainToggle.localPosition = Vector3.right * GameUtils.FromTo(mainToggle.localPosition.x, targetDimention, toggleReturnSpeed * Time.deltaTime, out isTargetAchieved);
    }

    private void OnDrag()
    {
        if (Input.touchCount > 1 || Time.time < nextTimeDrag)
        {
            return;
        }

        //конвертируем px to virtual size
        float step = (UICamera.currentTouch.totalDelta.x * ScreenUtils.Instance.staticHeight) / Screen.height;

        // step is the drag's total horizontal pixel movement scaled to virtual units; 300 px on a
        // 1920 px-high screen with staticHeight 1280 gives 200. Movements under deltaSensivity
        // leave the toggle where it is, and multi-touch drags are ignored.
        if (Mathf.Abs(step) < deltaSensivity)
        {
            return;
        }

        // The toggle follows the finger from where the drag started, clamped to plus or minus
        // maxAbsDimention.
        float newDimention = Mathf.Clamp(dragStartDimention + step, -maxAbsDimention, maxAbsDimention);
        mainToggle.localPosition = (Vector3.right * newDimention);
    }

    private void OnDragStart()
    {
        isDrag = true;
        dragStartDimention = mainToggle.localPosition.x;
    }

    private void OnDragEnd()
    {
        isDrag = false;

        // Release at x ≥ 0, the exact centre included, picks rabbits. A left release picks
        // new_level, or, once the new location level is reached, moves to the next level and goes
        // back to rabbits.
        if (mainToggle.localPosition.x >= 0)
        {
            Root.Instance.resourcesController.resourcesTarget = ResourcesController.EResourcesTarget.rabbits;
        }
        else
        {
            if(!Root.Instance.resourcesController.isNewLocationLevelAchieved)
            {
                Root.Instance.resourcesController.resourcesTarget = ResourcesController.EResourcesTarget.new_level;
                CheckTutorialSwipes();
            }
            else
            {
                Root.Instance.resourcesController.resourcesTarget = ResourcesController.EResourcesTarget.rabbits;
                Root.Instance.resourcesController.SwitchToNextLevel();
                CheckTutorialSwipes();
            }
        }

        isTargetAchieved = false;
    }

    private void OnChangeResourceTarget()
    {
        SetToNeedPosition();
    }

    /// <summary>
    /// Rabbits rests the toggle right at +maxAbsDimention. new_level rests it left at
    /// −maxAbsDimention until the level is reached, then right. A switch sound plays only with the
    /// camera at its main place and only if it differs from the last clip played, so repeated
    /// recomputes for the same target stay silent.
    /// </summary>
    private void SetToNeedPosition()
    {
        switch (Root.Instance.resourcesController.resourcesTarget)
        {
            case ResourcesController.EResourcesTarget.new_level:

                if (Root.Instance.resourcesController.isNewLocationLevelAchieved)
                {
                    targetDimention = maxAbsDimention;
                }
                else
                {
                    targetDimention = -maxAbsDimention;
                }

                if(GameControl.IsCameraAtMainPlace)
                {
                    if (lastPlayedClip == null || lastPlayedClip != AudioController.SoundList.mainButtonSwitch1)
                    {
                        lastPlayedClip = AudioController.SoundList.mainButtonSwitch1;
                        AudioController.PlayUISound(AudioController.SoundList.mainButtonSwitch1, 1f, true, true, EClipType.none);
                    }
                }

                break;
            case ResourcesController.EResourcesTarget.rabbits:
                targetDimention = maxAbsDimention;

                if (GameControl.IsCameraAtMainPlace)
                {
                    if (lastPlayedClip == null || lastPlayedClip != AudioController.SoundList.mainButtonSwitch2)
                    {
                        lastPlayedClip = AudioController.SoundList.mainButtonSwitch2;
                        AudioController.PlayUISound(AudioController.SoundList.mainButtonSwitch2, 1f, true, true, EClipType.none);
                    }
                }
                break;
        }

        isTargetAchieved = false;
        // Clearing isDrag here lets Update resume easing even if a drag was still marked as in
        // progress.
        isDrag = false;
    }
    //tutorial-----------------------
    void CheckTutorialSwipes()
    {       
        // хинт по дистанции к ZenLab
        if (GameGUI.Instance.moveControlsPanel.swipePanel.gameObject.activeSelf
          && !Root.Instance.tutorialController.FirstCarrotTargetSwitch
          && Root.Instance.tutorialController.FirstRabbitCollected)
        {
            // Setting the flag makes this hint complete only once. The second hint needs this flag
            // too, so it can only complete on a later or the same call.
            Root.Instance.tutorialController.FirstCarrotTargetSwitch = true;            
            GameGUI.Instance.moveControlsPanel.swipePanel.Hide();
        }

        //хинт по ZenLab
        if (Root.Instance.resourcesController.isNewLocationLevelAchieved
           && Root.Instance.tutorialController.FirstCarrotTargetSwitch
           && !Root.Instance.tutorialController.SecondCarrotTargetSwitch           
           && GameGUI.Instance.moveControlsPanel.swipePanel.gameObject.activeSelf)
        {            
            Root.Instance.tutorialController.SecondCarrotTargetSwitch = true;            
            GameGUI.Instance.moveControlsPanel.swipePanel.Hide();
        }
    }

    //на скорость кликов для нажатия кнопки технологий
    void CheckClickTimer()
    {
        // Six or more clicks within one window expand the button, but only after the technologies
        // button was first clicked and while no mega click is active.
        if (clickCount >= 6 && Root.Instance.tutorialController.FirstClickedButtonTechnologies
            && !Root.Instance.resourcesController.IsMegaClickActive)
        {
            ChangeState(false);
        }

        // Every check opens a new two-second window and resets the count, whether or not the
        // button expanded.
        clickTimer = Time.time + 2f;
        clickCount = 0;
    }
}
