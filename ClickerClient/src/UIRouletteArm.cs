/*
 * Drives a pull-down arm for the roulette. The player drags the arm frame down, reaching
 * armMinPosition fires onArmEndMoveDown, and the arm then springs back up to zero. The parent
 * UIRoulette's state steers everything: OnRouletteChangeState toggles goBack, the visuals and the
 * bonus item on each change. In waiting_bonus_animation, Update waits two seconds, then eases the
 * arm toward a point derived from the roulette's target pack, and switches the roulette to
 * bonus_active once it arrives.
 */
using UnityEngine;

public class UIRouletteArm : MonoBehaviour
{
    public Transform armFrame;
    /// <summary>
    /// Drag offsets are clamped between this and 0, so this is the lowest local y the arm can
    /// reach.
    /// </summary>
    public float armMinPosition;
    /// <summary>
    /// Units per second the arm rises while goBack is set.
    /// </summary>
    public float armReturnSpeed = 100;
    public float armBonusReturnSpeedMax = 1000;
    public float armBonusReturnSpeedMin = 30;

    /// <summary>
    /// Vertical offset added to the target pack's local y in SetTargetPosition.
    /// </summary>
    public float armTargetDimention = -100;
    public UnityEngine.Events.UnityAction onArmEndMoveDown;
    public GameObject background;
    public UIRouletteBonusItem rouletteItem;
    public UISprite arrowDown;
    public UISprite arrowLeft;
    public Animator bonusScaleAnimator;
    int bonusAnimationHashState = Animator.StringToHash("BonusItemAnimation");
    bool armIsDraggin = false;
    /// <summary>
    /// While true, Update raises the arm toward 0, and every drag handler ignores input.
    /// </summary>
    bool goBack = false;
    /// <summary>
    /// Time.time before which Update leaves the arm in place in waiting_bonus_animation.
    /// </summary>
    float goToTargetPackDelay = 0;

    Vector3 targetLocalPosition;
    UIRoulette roulette;

    void Awake()
    {
        roulette = GetComponentInParent<UIRoulette>();
        // Start also calls the handler once, so the arm matches whatever state the roulette
        // already has.
        roulette.onChangeState += OnRouletteChangeState;
    }

    void Start()
    {
        UIEventTrigger trigger = armFrame.gameObject.AddComponent<UIEventTrigger>();
        EventDelegate.Set(trigger.onDrag, OnArmDrag);

        EventDelegate.Set(trigger.onDragStart, OnArmDragStart);
        EventDelegate.Set(trigger.onDragEnd, OnArmDragEnd);
        OnRouletteChangeState();
    }

    void OnArmDrag()
    {
        if (goBack || roulette.State != UIRoulette.ERouletteState.idle)
        {
            return;
        }

        // Converts the touch's total drag from screen pixels to UI units. For example, with
        // staticHeight 720 on a 1440-pixel screen, a 200-pixel drag down gives -100. The clamp
        // means upward drags leave the arm at 0.
        float offset = Mathf.Clamp(UICamera.currentTouch.totalDelta.y * ScreenUtils.Instance.staticHeight / Screen.height, armMinPosition, 0);
        armFrame.localPosition = Vector3.up * offset;

        // Reaching the bottom completes the pull. goBack then blocks further drag events until the
        // arm is back at the top.
        if (offset - armMinPosition < 0.001f)
        {
            goBack = true;
            armIsDraggin = false;

            if (onArmEndMoveDown != null)
            {
                onArmEndMoveDown();
            }
        }
    }

    void OnArmDragStart()
    {
        if (goBack || roulette.State != UIRoulette.ERouletteState.idle)
        {
            return;
        }
        armIsDraggin = true;
        arrowDown.enabled = false;
    }
    void OnArmDragEnd()
    {
        if (goBack || roulette.State != UIRoulette.ERouletteState.idle)
        {
            return;
        }
        armIsDraggin = false;
        // Releasing before the bottom also sends the arm back, but without firing
        // onArmEndMoveDown.
        goBack = true;
        arrowDown.enabled = true;
    }

    void Update()
    {
        if (goBack)
        {
            // With the default speed of 100, an arm at -150 takes 1.5 s to return. The clamp stops
            // it exactly at 0.
            armFrame.transform.localPosition = Vector3.up * Mathf.Clamp(armFrame.transform.localPosition.y + armReturnSpeed * Time.deltaTime, armMinPosition, 0);
            if (armFrame.transform.localPosition.y > -0.001f)
            {
                goBack = false;
            }
        }
        // This runs independently of goBack, which OnRouletteChangeState clears on entering this
        // state so the two motions don't compete.
        if (roulette.State == UIRoulette.ERouletteState.waiting_bonus_animation && Time.time > goToTargetPackDelay)
        {
            int dir = targetLocalPosition.y > armFrame.localPosition.y ? 1 : -1;
            float distance = 0;
            if (dir > 0)
            {
                distance = (targetLocalPosition.y - armFrame.localPosition.y);
            }
            else
            {
                distance = (armFrame.localPosition.y - targetLocalPosition.y);
            }

            if (distance < 0.001f)
            {
                roulette.State = UIRoulette.ERouletteState.bonus_active;
            }
            else
            {
                // Speed is armBonusReturnSpeedMin plus armBonusReturnSpeedMax scaled by distance
                // up to 400. With the defaults, a distance of 200 gives 0.5*1000+30 = 530 units/s.
                // The clamp spans -|target y| to +|target y|, so a step that would pass the target
                // lands on it.
                armFrame.transform.localPosition = Vector3.up
                * Mathf.Clamp(armFrame.transform.localPosition.y
                + (Mathf.Clamp01(distance / 400) * armBonusReturnSpeedMax + armBonusReturnSpeedMin) * Time.deltaTime * dir,
                targetLocalPosition.y > 0 ? -targetLocalPosition.y : targetLocalPosition.y,
                targetLocalPosition.y > 0 ? targetLocalPosition.y : -targetLocalPosition.y);
            }
        }
    }

    void OnRouletteChangeState()
    {
        if (roulette.State == UIRoulette.ERouletteState.waiting_bonus_animation)
        {
            // Gives the bonus-chosen sound two seconds before the arm starts moving.
            goToTargetPackDelay = Time.time + 2;
            AudioController.PlayUISound(AudioController.SoundList.rouletteBonusChosen, 1, true, true, EClipType.none);
        }

        switch (roulette.State)
        {
            case UIRoulette.ERouletteState.waiting_bonus_animation:
                // Plays from the start here. bonus_active and OnEnable instead pass a normalized
                // time of 3 rather than replaying.
                bonusScaleAnimator.Play(bonusAnimationHashState, 0, 0);
                SetTargetPosition();
                goBack = false;
                break;
            case UIRoulette.ERouletteState.idle:
                goBack = true;
                break;
            case UIRoulette.ERouletteState.bonus_active:
                goBack = false;
                SetTargetPosition();
                // Entering bonus_active directly snaps the arm to the target without animating.
                SetToTargetPack();
                bonusScaleAnimator.Play(bonusAnimationHashState, 0, 3);

                break;
        }

        background.SetActive(roulette.State == UIRoulette.ERouletteState.idle);
        rouletteItem.gameObject.SetActive(roulette.State == UIRoulette.ERouletteState.bonus_active || roulette.State == UIRoulette.ERouletteState.waiting_bonus_animation);
        arrowLeft.enabled = roulette.State == UIRoulette.ERouletteState.bonus_active;
        arrowDown.enabled = roulette.State == UIRoulette.ERouletteState.idle;


        if (roulette.State == UIRoulette.ERouletteState.waiting_bonus_animation || roulette.State == UIRoulette.ERouletteState.bonus_active)
        {
            // Copies the sprite and value of the chosen slot so the displayed bonus item matches
            // it.
            rouletteItem.backgroundSprite.spriteName = roulette.targetSlot.backgroundSprite.spriteName;
            rouletteItem.labelBonusValue.text = roulette.targetSlot.labelBonusValue.text;
        }
    }

    private void SetTargetPosition()
    {
        // Converts the target pack's world position into the arm's parent space, which is the same
        // space as armFrame.localPosition. x is zeroed because the arm only moves vertically.
        targetLocalPosition = armFrame.parent.InverseTransformPoint(roulette.targetPackTransform.position);
        targetLocalPosition.y += armTargetDimention;
        targetLocalPosition.x = 0;
    }

    private void SetToTargetPack()
    {
        armFrame.transform.localPosition = targetLocalPosition;
    }

    void OnEnable()
    {
        bonusScaleAnimator.Play(bonusAnimationHashState, 0, 3);
    }

    public void OnBonusScaleAnimationEnd()
    {
        arrowLeft.enabled = true;
    }
}
