/*
 * Animates one floating carrot in the time machine window. Awake picks a random size class that
 * scales the sprite, raises its depth and narrows the idle speed to a band, so larger carrots
 * drift faster. In idle state the child sprite drifts and spins toward an off-screen point,
 * respawning off screen on arrival. In work state it is pulled toward the center while this
 * transform spins, speeding up over timeSpeedDelay seconds. Init must run before Update, which
 * reads the window's state.
 */
using UnityEngine;

public class UITimeMachineCarrotItem : MonoBehaviour
{
    public float idleMoveSpeedMin = 50;
    public float idleMoveSpeedMax = 150;
    public float idleAngleSpeedMin = 100;
    public float idleAngleSpeedMax = 200;
    
    public float workMoveSpeedMin = 100;
    public float workMoveSpeedMax = 200;
    public float workAngleSpeedMin = 100;
    public float workAngleSpeedMax = 200;
    public float timeSpeedDelay = 2;

    public int sizeSteps = 3;

    public Transform childTransform;

    float currentIdleMoveSpeed = 100;
    float currentIdleAngleSpeed = 100;

    float currentWorkMoveSpeed = 100;
    float currentWorkAngleSpeed = 100;
    float currentTimeSpeedDelay;
    /// <summary>
    /// Half the static screen diagonal plus about 70.7. For 1280x720 that is 734.3 + 70.7 ≈ 805.
    /// </summary>
    float maxDistanceFromCenter = 100;

    Transform myTransform;
    Vector2 targetPoint;
    UITimeMachineWindow timeMachineWindow;

    UISprite mainSprite;
    Vector2 spriteSize;

    void Awake()
    {
        myTransform = GetComponent<Transform>();
        mainSprite = childTransform.GetComponent<UISprite>();
        maxDistanceFromCenter = new Vector2(ScreenUtils.Instance.staticWidth / 2, ScreenUtils.Instance.staticHeight / 2).magnitude + ((Vector2.one * 50).magnitude);

        // The integer upper bound is exclusive, so index runs 1..sizeSteps. Values outside 1-3
        // keep a size factor of 1.
        int index = Random.Range(1, sizeSteps + 1);

        float factorSize = 1;
        switch(index)
        {
            case 1: factorSize = 0.7f; break;
            case 2: factorSize = 1; break;
            case 3: factorSize = 1.5f; break;
        }

        float deltaSpeed = idleMoveSpeedMax - idleMoveSpeedMin;
        float step = deltaSpeed / sizeSteps;

        childTransform.Rotate(Vector3.forward * Random.Range(0, 360));
        // With the defaults (50-150, 3 steps, step 33.3), index 1 gives 50-83.3, index 2 gives
        // 83.3-116.7 and index 3 gives 116.7-150.
        currentIdleMoveSpeed = Random.Range(idleMoveSpeedMin + step * (index - 1), idleMoveSpeedMax - step * (sizeSteps - index));

        // Raising depth by the size index draws larger carrots above smaller ones.
        mainSprite.depth += index;

        spriteSize = new Vector2(mainSprite.width, mainSprite.height) * factorSize;
        mainSprite.width = (int)spriteSize.x;
        mainSprite.height = (int)spriteSize.y;
    }

    void PickRandomPoints(bool isSpawnOutOfScreen = true)
    {
        if (isSpawnOutOfScreen)
        {
            childTransform.localPosition = GetPointOutOfScreen();
            targetPoint = GetPointOutOfScreen();
        }
        else
        {
            // Init uses this branch so starting carrots are visible, though their first target is
            // still off screen.
            childTransform.localPosition = new Vector3(Random.Range(-ScreenUtils.Instance.staticWidth / 2, ScreenUtils.Instance.staticWidth / 2), Random.Range(-ScreenUtils.Instance.staticHeight / 2, ScreenUtils.Instance.staticHeight / 2));
            targetPoint = GetPointOutOfScreen();
        }
    }

    Vector2 GetPointOutOfScreen()
    {
        bool isVertical = GameUtils.RandomBool();
        float factorX = GameUtils.RandomSign();
        float factorY = GameUtils.RandomSign();

        // When isVertical, x sits 50 beyond the left or right edge (±690 for width 1280) and y is
        // random, pushed 50 outward. Otherwise the roles of x and y swap, giving a point past the
        // top or bottom.
        float result_X = (isVertical ? (factorX) * ScreenUtils.Instance.staticWidth / 2 + 50 * (factorX) : Random.Range(0, ScreenUtils.Instance.staticWidth / 2) * (factorX) + (factorX) * 50);
        float result_Y = (!isVertical ? (factorY) * ScreenUtils.Instance.staticHeight / 2 + 50 * (factorY) : Random.Range(0, ScreenUtils.Instance.staticHeight / 2) * (factorY) + (factorY) * 50);
        return new Vector2(result_X, result_Y);
    }


    public void Init(UITimeMachineWindow timeMachineWindow)
    {
        this.timeMachineWindow = timeMachineWindow;

        currentIdleAngleSpeed = Random.Range(idleAngleSpeedMin, idleAngleSpeedMax) * GameUtils.RandomSign();
        PickRandomPoints(false);
        // Subscribes to state changes, then applies the current state immediately.
        timeMachineWindow.onStateChange += OnMachineChangeState;
        OnMachineChangeState();
    }

    void Update()
    {
        switch (timeMachineWindow.State)
        {
            case UITimeMachineWindow.ETimeMachineState.idle:
                childTransform.localPosition = Vector2.MoveTowards(childTransform.localPosition, targetPoint, currentIdleMoveSpeed * Time.deltaTime);
                childTransform.Rotate(Vector3.forward, currentIdleAngleSpeed * Time.deltaTime);
                if (Vector2.Distance(childTransform.localPosition, targetPoint) < 0.01f)
                {
                    PickRandomPoints(true);
                }
                break;
            case UITimeMachineWindow.ETimeMachineState.work:
                float distance = Vector2.Distance(childTransform.localPosition, Vector2.zero);
                currentTimeSpeedDelay -= Time.deltaTime;
                if (currentTimeSpeedDelay < 0)
                {
                    currentTimeSpeedDelay = 0;
                }

                // Ramps from 0 to 1 after work starts. With timeSpeedDelay 2, 0.5 s in gives 1 -
                // 1.5/2 = 0.25.
                float tSpeedFactor = 1 - currentTimeSpeedDelay / timeSpeedDelay;
                
                if (distance < 200)
                {
                    // Near the center the carrot jumps to a random spot around one of the window's
                    // carrot points, and returning skips this frame's spin.
                    childTransform.localPosition = myTransform.InverseTransformPoint(timeMachineWindow.GetRandomPointForCarrot().position) + new Vector3(Random.Range(-100, 100), Random.Range(-30, 30));
                    return;
                }
                else
                {
                    // The factor rises toward the center. At distance 400 with max 805 and a full
                    // ramp it is about 0.5, giving a move speed of clamp(100.6, 100, 200).
                    float speedFactor = 1 - Mathf.Clamp01(distance / maxDistanceFromCenter);
                    speedFactor *= tSpeedFactor;
                    if (speedFactor > 0)
                    {
                        currentWorkMoveSpeed = Mathf.Clamp(speedFactor * workMoveSpeedMax, workMoveSpeedMin, workMoveSpeedMax);
                        currentWorkAngleSpeed = Mathf.Clamp(speedFactor * workAngleSpeedMax, workAngleSpeedMin, workAngleSpeedMax);
                    }
                    else
                    {
                        currentWorkMoveSpeed = workMoveSpeedMin;
                        currentWorkAngleSpeed = workAngleSpeedMin;
                    }
                }
                // The child closes on the parent's origin while the parent rotates, so the carrot
                // spirals inward.
                childTransform.localPosition = Vector2.MoveTowards(childTransform.localPosition, Vector2.zero, currentWorkMoveSpeed * Time.deltaTime);
                myTransform.Rotate(Vector3.forward, -currentWorkAngleSpeed * Time.deltaTime);
                break;
        }
    }

    void OnMachineChangeState()
    {
        switch (timeMachineWindow.State)
        {
            case UITimeMachineWindow.ETimeMachineState.idle:
                // Idle resets the parent's spin. Work restarts the speed ramp.
                myTransform.localRotation = Quaternion.identity;
                break;
            case UITimeMachineWindow.ETimeMachineState.work:
                currentTimeSpeedDelay = timeSpeedDelay;
                break;
        }
    }
}
