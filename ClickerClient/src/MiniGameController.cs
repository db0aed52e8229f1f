/*
 * Runs an endless three-road runner mini game: a UFO switches roads by horizontal swipes while
 * pooled carrots, gold carrots, barriers and falling rocks scroll down toward it. Update turns
 * scrolled distance into whole steps. Each new step moves the difficulty preset forward through
 * CheckStepSettings and fills a spawn row far ahead through SetStep. LateUpdate then checks
 * collisions, which collect items or end the game. UpdateSpeed pushes one shared speed to every
 * tracked item and road part and sets it to 0 on pause or game over. Init sets the static Instance
 * that the item classes read every frame, so it has to run before they update.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class MiniGameController : MonoBehaviour
{
    /// <summary>
    /// Difficulty preset. CheckStepSettings copies its values into the controller's fields of the
    /// same name once steps reaches this preset's step. Presets are taken in array order.
    /// </summary>
    [System.Serializable]
    public class StepSettings
    {
        /// <summary>
        /// Step count at which this preset takes over. The first preset's value is not read,
        /// because Reload applies that preset at step 0.
        /// </summary>
        public int step;
        public int rabbitsOnRoadMin = 3;
        public int rabbitsOnRoadMax = 6;
        public int rabbitsOnRoadDelayMin = 2;
        public int rabbitsOnRoadDelayMax = 6;
        public int rabbitsOnRoadsTotalMin = 20;
        public int rabbitsOnRoadsTotalMax = 30;
        public int stepsForBarrierMin = 5;
        public int stepsForBarrierMax = 10;
        /// <summary>
        /// Probabilities in 0..1, compared with Random.value when SetStep rolls them.
        /// </summary>
        public float doubleBarrierSpawnChance = 0.5f;
        public float singleRockFallChance = .3f;
        public float epicRockFallChance = .5f;
        public int epicRockFallCountMin = 8;
        public int epicRockFallCountMax = 15;
        public float goldCarrotSpawnChance = .2f;
        /// <summary>
        /// Relative weights for barrier sprite ids 0, 1 and 2, written into barrierSpritesChances.
        /// </summary>
        public float chanceFirstBarrierType = 1;
        public float chanceSecondBarrierType = 1;
        public float chanceThirdBarrierType = 1;
    } 
    /// <summary>
    /// Weighted picks for barrier sprite ids. Init builds this list before Reload, because
    /// CheckStepSettings writes the preset weights into it.
    /// </summary>
    List<RandomController.RandomItemBase> barrierSpritesChances;
    /// <summary>
    /// Every item that UpdateSpeed gives a speed to and CollisionDetectProcess tests. Pooled
    /// objects are added on each spawn, and the set keeps an object only once however often it is
    /// spawned again.
    /// </summary>
    HashSet<MiniGameItemBase> items = new HashSet<MiniGameItemBase>();
    HashSet<MiniGameRoadPart> roads = new HashSet<MiniGameRoadPart>();
    /// <summary>
    /// Distance scrolled per step, and also the vertical spacing between spawn rows.
    /// </summary>
    public float stepSize = 100;
    public int minSpeed = 700;
    public int maxSpeed = 1300;
    public float speedDegreePerSecond = 10;
    /// <summary>
    /// Offset subtracted from step * stepSize, so with the defaults row 20 sits at y 1100.
    /// </summary>
    public float firstStepYDimention = 900;
    /// <summary>
    /// Number of steps ahead of the UFO row at which new content is spawned.
    /// </summary>
    public int stepsPoolSize = 20;
    /// <summary>
    /// Live spawn parameters. CheckStepSettings overwrites them from a preset whenever one is
    /// applied.
    /// </summary>
    public int rabbitsOnRoadMin = 3;
    public int rabbitsOnRoadMax = 6;
    public int rabbitsOnRoadDelayMin = 2;
    public int rabbitsOnRoadDelayMax = 6;
    public int rabbitsOnRoadsTotalMin = 20;
    public int rabbitsOnRoadsTotalMax = 30;
    public int stepsForBarrierMin = 5;
    public int stepsForBarrierMax = 10;
    public float doubleBarrierSpawnChance = .5f;
    public float singleRockFallChance = .3f;
    public float epicRockFallChance = .5f;
    public int epicRockFallCountMin = 8;
    public int epicRockFallCountMax = 15;
    public float goldCarrotSpawnChance = 0.2f;
    public StepSettings[] stepSettings;
    /// <summary>
    /// Steps left before the next barrier or single rock fall. Reload sets it to 0, so the first
    /// counted step places a barrier.
    /// </summary>
    int stepsForNextBarrier = 5;
    public float collisionRadius = 100;
    public float movingObjectAdditionalSpeed = 200;
    public float roadWidth = 300;
    public GameObject carrotPrefab;
    public GameObject barrierPrefab;
    public GameObject goldCarrotPrefab;
    public GameObject roadPrefab;
    public GameObject movingBarrierPrefab;
    public GameObject content;
    public MiniGameTutorialItem tutorialItem;
    public MiniGameUfo ufoItem;    

    public int steps { get; private set; }

    /// <summary>
    /// Roads used by the latest barrier row (one or two indices). The single rock fall uses it to
    /// find a road without a barrier.
    /// </summary>
    List<int> barriersIndicies = new List<int>();
    /// <summary>
    /// Index of the applied preset, where -1 means none yet.
    /// </summary>
    int stepSettingsIndex = -1;

    bool tutorialDone;
    public bool TutorialDone
    {
        get
        {
            return tutorialDone;
        }
        // Only a change to true is stored in the saved values. Setting false never clears the
        // saved flag.
        private set
        {
            if (value != tutorialDone)
            {
                tutorialDone = value;
                if (tutorialDone)
                {
                    Root.Instance.additionalValues.isMiniGameTutorialDone = true;
                }
            }
        }
    }

    bool isPause;
    public bool IsPause
    {
        get
        {
            return isPause;
        }
        // A change refreshes the pause buttons, notifies listeners, and stops or restarts
        // movement.
        private set
        {
            if (value != isPause)
            {
                isPause = value;
                OnGameStateChange();
                UpdateSpeed();
            }
        }
    }

    public static MiniGameController Instance
    {
        get;
        private set;
    }

    bool isGameOver;
    public bool IsGameOver
    {
        get
        {
            return isGameOver;
        }
        // Unlike IsPause, this setter does not update speed; SetGameOver calls UpdateSpeed itself.
        private set
        {
            if (value != isGameOver)
            {
                isGameOver = value;
                OnGameStateChange();
            }
        }
    }

    /// <summary>
    /// Sum of the exchange value of each carrot collected. It can be fractional and is shown
    /// truncated.
    /// </summary>
    public double rabbitsAdded
    {
        get;
        set;
    }

    public int goldCarrotsAdded
    {
        get;
        set;
    }

    /// <summary>
    /// Raised after pause or game-over changes and once from Init. Moving barriers subscribe to it
    /// to start or stop their animation and sound.
    /// </summary>
    public UnityAction onGameStateChange;

    public UILabel stepsLabel;
    public UILabel rabbitsLabel;
    public UILabel carrotLabel;
    public UIButton buttonPauseEnable;
    public UIButton buttonPauseDisable;

    /// <summary>
    /// Only the first call does the set-up, since later calls find Instance already set.
    /// </summary>
    public void Init()
    {
        if (Instance != null)
            return;

        Instance = this;

        maxSettingsIndex = stepSettings.Length - 1;

        // The tutorial item is tracked with the pooled items, so it also receives speed updates
        // and is reset by UnUseAllItems.
        items.Add(tutorialItem);

        barrierSpritesChances = new List<RandomController.RandomItemBase>
        {
            new RandomController.RandomItem(0, 1),
            new RandomController.RandomItem(1, 1),
            new RandomController.RandomItem(2, 1)
        };

        Reload();

        //spawn roads;
        for (int i = 0; i < 3; i++)
        {
            // Three road parts stacked one sprite height apart, starting at y -1000.
            // MiniGameRoadPart wraps each one upward by three heights when it leaves the screen.
            MiniGameRoadPart road = GameUtils.AddChild(content, roadPrefab, true, new Vector3(0, -1000 + (i * roadPrefab.GetComponent<MiniGameRoadPart>().roadSpriteSize))).GetComponent<MiniGameRoadPart>();
            roads.Add(road);
            road.SetSeparator();
        }
        // Reload's speed update ran before the roads existed, so it is repeated here to give them
        // the current speed.
        UpdateSpeed();

        OnGameStateChange();

        // Both buttons toggle pause. OnGameStateChange shows only the one that matches the current
        // state.
        EventDelegate.Add(buttonPauseEnable.onClick, ChangePauseState);
        EventDelegate.Add(buttonPauseDisable.onClick, ChangePauseState);
    }

    float swipeThreshold = 10;
    private void Start()
    {        
        // Swipe distance needed for a road change. It is the screen dpi (96 when unknown) divided
        // by 20 times the screen scale, so 320 dpi at scale 1 gives 16.
        swipeThreshold = (Screen.dpi > 0 ? Screen.dpi : 96) / (20 * ScreenUtils.Instance.ScreenScale);
        // Prewarms the pool with 15 of each regular item type and 2 gold carrots, then returns
        // them all to the pool.
        for (int i = 0; i < 15; i++)
        {
            bool useNow;
            MiniGameItemBase obj = Pool.GetObject(Pool.EPoolObject.mini_game_moving_barrier, 0, content, movingBarrierPrefab, out useNow).GetComponent<MiniGameItemBase>();
            items.Add(obj);

            obj = Pool.GetObject(Pool.EPoolObject.mini_game_simple_carrot, 0, content, carrotPrefab, out useNow).GetComponent<MiniGameItemBase>();
            items.Add(obj);

            obj = Pool.GetObject(Pool.EPoolObject.mini_game_barrier, 0, content, barrierPrefab, out useNow).GetComponent<MiniGameItemBase>();
            items.Add(obj);

            if (i < 2)
            {
                obj = Pool.GetObject(Pool.EPoolObject.mini_game_gold_carrot, 0, content, goldCarrotPrefab, out useNow).GetComponent<MiniGameItemBase>();
                items.Add(obj);
            }
        }

        foreach (MiniGameItemBase obj in items)        
            obj.OnUnuseByPool();


        
    }

    /// <summary>
    /// Does nothing after game over. The pause window opens only when entering pause.
    /// </summary>
    public void ChangePauseState()
    {
        if (IsGameOver)
            return;

        IsPause = !IsPause;

        if (IsPause)
        {
            GameGUI.Instance.pauseGameWindow.Open();
        }
    }

    void OnGameStateChange()
    {
        NGUITools.SetActive(buttonPauseDisable.gameObject, IsPause);
        NGUITools.SetActive(buttonPauseEnable.gameObject, !IsPause);

        if (onGameStateChange != null)
            onGameStateChange();
    }

    bool setBarrierAfterTutorial = false;
    public void StartGame()
    {
        // A run costs one mini game attempt and does nothing when none is available.
        if (!Root.Instance.resourcesController.IsMiniGameAvailable())
            return;

        Root.Instance.resourcesController.DecMiniGameAttempt();
        GameGUI.Instance.resultsWindow.Close();

        Reload();
    }

    public void UnUseAllItems()
    {
        ufoItem.ResetToStartPosition();
        foreach (MiniGameItemBase obj in items)
            obj.OnUnuseByPool();
    }

    /// <summary>
    /// Order matters: IsGameOver and IsPause are cleared before UpdateSpeed so the speed is not
    /// left at 0. steps and stepSettingsIndex are reset before CheckStepSettings so the first
    /// preset is applied again, and the first carrot run is rolled from it.
    /// </summary>
    public void Reload()
    {
        stepSettingsIndex = -1;

        steps = 0;

        // Restarts the speed ramp. Update pushes this value forward while the game is not running,
        // so those periods add no speed.
        gameStartTime = Time.time;
        

        // The UFO starts on the middle road.
        ufoItem.RoadIndex = 1;
        ufoItem.RoadCenterXPosition = GetRoadCenterCoordinate(ufoItem.RoadIndex);

        IsGameOver = false;

        repeatedLength = 0;
        addedSteps = 0;


        lastSpawnedBarrier = null;
        rockFall = false;
        rockFallDelay = 0;
        lastRabbitSpawnedRoadIndex = -1;
        stepsForNextBarrier = 0;

        nextSettingsStep = 0;

        rabbitsAdded = 0;
        goldCarrotsAdded = 0;
        UnUseAllItems();

        // The saved flag decides whether this run starts with the tutorial.
        TutorialDone = Root.Instance.additionalValues.isMiniGameTutorialDone;
        IsPause = false;

        UpdateSpeed();
        CheckStepSettings();
        // Rolled after CheckStepSettings so the first preset's ranges are used. Integer
        // Random.Range excludes its maximum, hence the + 1.
        rabbitsTotalOnRoads = Random.Range(rabbitsOnRoadsTotalMin, rabbitsOnRoadsTotalMax + 1);
        rabbitsDelaySteps = Random.Range(rabbitsOnRoadDelayMin, rabbitsOnRoadDelayMax + 1);
        if (tutorialDone)
            tutorialItem.OnUnuseByPool();
        else
            tutorialItem.OnUseByPool();

        UpdateUILabels();
    }

    int nextSettingsStep;
    int maxSettingsIndex;
    /// <summary>
    /// Moves forward at most one preset per call. Example with presets at steps 0, 100 and 250:
    /// Reload leaves nextSettingsStep at 0, so step 0 applies preset 0 and sets the target to 100.
    /// Step 100 then applies preset 1 and step 250 preset 2. After that the index equals
    /// maxSettingsIndex and later calls only refresh the label. With an empty array,
    /// maxSettingsIndex is -1 and no preset is ever applied.
    /// </summary>
    void CheckStepSettings()
    {
        // The steps label is refreshed on every call, including after the last preset.
        stepsLabel.text = MyExtensions.ToStringExt(steps);

        if (stepSettingsIndex == maxSettingsIndex)
            return;

        if (steps >= nextSettingsStep)
        {
            stepSettingsIndex++;
            StepSettings settings = stepSettings[stepSettingsIndex];
            // Once the last preset is applied nextSettingsStep stays unchanged, and it is not read
            // again because the early return fires first.
            if (stepSettingsIndex + 1 <= maxSettingsIndex)
            {
                StepSettings nextSettings = stepSettings[stepSettingsIndex + 1];
                nextSettingsStep = nextSettings.step;
            }
            rabbitsOnRoadMin = settings.rabbitsOnRoadMin;
            rabbitsOnRoadMax = settings.rabbitsOnRoadMax;
            rabbitsOnRoadDelayMin = settings.rabbitsOnRoadDelayMin;
            rabbitsOnRoadDelayMax = settings.rabbitsOnRoadDelayMax;
            rabbitsOnRoadsTotalMin = settings.rabbitsOnRoadsTotalMin;
            rabbitsOnRoadsTotalMax = settings.rabbitsOnRoadsTotalMax;
            stepsForBarrierMin = settings.stepsForBarrierMin;
            stepsForBarrierMax = settings.stepsForBarrierMax;
            doubleBarrierSpawnChance = settings.doubleBarrierSpawnChance;
            singleRockFallChance = settings.singleRockFallChance;
            epicRockFallChance = settings.epicRockFallChance;
            epicRockFallCountMin = settings.epicRockFallCountMin;
            epicRockFallCountMax = settings.epicRockFallCountMax;
            goldCarrotSpawnChance = settings.goldCarrotSpawnChance;
            barrierSpritesChances[0].chance = settings.chanceFirstBarrierType;
            barrierSpritesChances[1].chance = settings.chanceSecondBarrierType;
            barrierSpritesChances[2].chance = settings.chanceThirdBarrierType;
        }
    }

    /// <summary>
    /// Weighted pick among barrier sprite ids using the current preset weights. Returns 0 when
    /// RandomController yields no item.
    /// </summary>
    public int GetBarrierSpriteIndex()
    {
        int result = 0;
        RandomController.RandomItemBase randomItem;

        RandomController.GetRandomItemByChance(barrierSpritesChances, out randomItem);
        if (randomItem != null)
            result = randomItem.id;

        return result;
    }

    /// <summary>
    /// While paused or over, it returns early if speed is already 0. Otherwise speed grows linearly
    /// with running time. With minSpeed 700 and 10 per second, 30 s gives 1000, and 60 s or more is
    /// clamped to maxSpeed 1300. The result goes to every tracked item and road part, and the next
    /// periodic refresh is scheduled one second later.
    /// </summary>
    void UpdateSpeed()
    {
        if (IsGameOver || IsPause)
        {
            if (currentSpeed == 0)
                return;
        }

        if (IsGameOver || IsPause)
            currentSpeed = 0;
        else
        {
            speedUpdateTimer = Time.time + 1;
            currentSpeed = Mathf.Clamp(minSpeed + (Time.time - gameStartTime) * speedDegreePerSecond, minSpeed, maxSpeed);
        }
       

        foreach (MiniGameItemBase obj in items)
        {
            obj.CurrentSpeed = currentSpeed;

            // Stopping zeroes each item's extra speed. On resume, only items flagged isAddSpeed
            // get movingObjectAdditionalSpeed back.
            if (IsGameOver || IsPause)
                obj.additionalSpeed = 0;
            else if (obj.isAddSpeed)
                obj.additionalSpeed = movingObjectAdditionalSpeed;

        }
        foreach (MiniGameRoadPart obj in roads)
        {
            obj.CurrentSpeed = currentSpeed;            
        }
    }

    float repeatedLength;
    int addedSteps;
    float currentSpeed;
    float gameStartTime;
    float speedUpdateTimer;
    float touchDeltaPositionX;
    void Update()
    {
        if (TutorialDone && !IsPause && GameControl.Instance.isTargetDestinated)
        {
            // GameUtils.RepeatFloat keeps the scrolled distance within one step and reports in
            // addedSteps how many whole steps this frame's movement crossed.
            repeatedLength = GameUtils.RepeatFloat(0, stepSize, repeatedLength + currentSpeed * Time.deltaTime, out addedSteps);
            if (addedSteps > 0)
            {
                for (int i = 0; i < addedSteps; i++)
                {
                    steps++;
                    CheckStepSettings();
                    // Each new step fills a row stepsPoolSize steps ahead: with the defaults that
                    // is y = 20 * 100 - 900 = 1100. Extra steps in the same frame each go one row
                    // further.
                    SetStep(stepsPoolSize + i);
                }
            }
            // Speed is recomputed about once per second while the game runs.
            if (Time.time >= speedUpdateTimer)
                UpdateSpeed();
        }

        if (!TutorialDone || IsPause || !GameControl.Instance.isTargetDestinated)
        {
            // Moving the start time forward keeps tutorial, pause and waiting time out of the
            // speed ramp.
            gameStartTime += Time.deltaTime;
        }
        if (IsPause || !GameControl.Instance.isTargetDestinated)
            return;

        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {                
                if (IsGameOver)
                    return;

                // Horizontal drag adds up until it passes the threshold, then triggers exactly one
                // road change. Further movement is ignored until all touches end and the sum
                // resets to 0.
                if (Mathf.Abs(touchDeltaPositionX) < swipeThreshold)
                {                                       
                    touchDeltaPositionX += Input.GetTouch(0).deltaPosition.x;

                    if (Mathf.Abs(touchDeltaPositionX) >= swipeThreshold)
                    {
                        if (touchDeltaPositionX > 0)
                            ufoItem.RoadIndex++;
                        else
                            ufoItem.RoadIndex--;
                        ufoItem.RoadCenterXPosition = GetRoadCenterCoordinate(ufoItem.RoadIndex);

                        // The first road change completes the tutorial, and it forces the next
                        // barrier onto the middle road.
                        if (!TutorialDone)
                        {
                           TutorialDone = true;
                           setBarrierAfterTutorial = true;
                        }
                    }                    
                }
                    
            }
        }
        else
        {
            touchDeltaPositionX = 0;            
        }
    }

    /// <summary>
    /// Collisions are checked after every item has moved this frame.
    /// </summary>
    private void LateUpdate()
    {
        CollisionDetectProcess();
    }

    /// <summary>
    /// Carrot run state: carrots left on the current road, gap steps before the next run, the run's
    /// road, and carrots left before the next gap.
    /// </summary>
    int rabbitsOnOneRoad;
    int rabbitsDelaySteps;
    int rabbitsRoadIndex;
    int rabbitsTotalOnRoads;
    bool needToSpawnGoldCarrot;
    bool rabbitIsSpawned;
    int lastRabbitSpawnedRoadIndex;
    /// <summary>
    /// Road of the carrot placed in the row just before a barrier row, which is the row the gold
    /// carrot will use. It is reset to -1 after each gold carrot attempt.
    /// </summary>
    int rabbitSpawnRoadIndexForGoldCarrot;
    MiniGameBarrier lastSpawnedBarrier;
    /// <summary>
    /// rockFall queues an epic rock fall for the next gap. rockFallDelay counts the steps that
    /// SetStep skips entirely.
    /// </summary>
    bool rockFall;
    int rockFallDelay;
    
    /// <summary>
    /// Fills one spawn row. While rockFallDelay is positive, the row stays empty and the barrier
    /// countdown does not move. Otherwise the row gets either a gap step, which may start an epic
    /// rock fall, or one carrot of the current run. When the countdown reaches 0, it also gets a
    /// single rock fall or a barrier row with an optional gold carrot.
    /// </summary>
    public void SetStep(int step)
    {
        rabbitIsSpawned = false;
        if (rockFallDelay > 0)
        {
            rockFallDelay--;
            return;
        }

        if (rabbitsDelaySteps > 0)
        {
            // Epic rock fall, queued when a carrot run ended. It places rockCount rocks on
            // consecutive steps ahead and skips as many steps so nothing else lands among them.
            if (rockFall)
            {
                rockFall = false;
                int rockCount = Random.Range(epicRockFallCountMin, epicRockFallCountMax + 1);
                rockFallDelay = rockCount;
                int rockFallRoadIndex = Random.Range(0, 3);
                for (int i = 1; i <= rockCount; i++)
                {
                    // Rock i goes i rows beyond the current row, raised by GetRockFallPosition to
                    // offset its extra speed.
                    Vector3 position = GetRockFallPosition(GetRoadPosition(rockFallRoadIndex, step + i));

                    bool useNow;
                    MiniGameItemBase rock = Pool.GetObject(Pool.EPoolObject.mini_game_moving_barrier, 0, content, movingBarrierPrefab, out useNow).GetComponent<MiniGameItemBase>();
                    items.Add(rock);
                    rock.CurrentSpeed = currentSpeed;
                    rock.additionalSpeed = movingObjectAdditionalSpeed;
                    rock.transform.localPosition = position;
                    int repeatCount;
                    // Rocks step across the roads. From an edge road the next rock moves inward;
                    // from the middle it moves in a random direction, giving for example 0, 1, 2,
                    // 1 or 0, 1, 0, 1.
                    rockFallRoadIndex = GameUtils.RepeatInt(0, 2, rockFallRoadIndex + (rockFallRoadIndex == 0 ? 1 : (rockFallRoadIndex == 2 ? -1 : GameUtils.RandomSign())), out repeatCount);
                    if (i == rockCount)
                    {
                        (rock as MiniGameMovingBarrier).PlaySound();
                    }
                }
                    
                // After this, a single rock fall needs a barrier spawned later.
                lastSpawnedBarrier = null;
            }
            
            rabbitsDelaySteps--;
        }
        else
        {
            if (rabbitsOnOneRoad <= 0)
            {
                // New run: its length and road are rolled from the preset. A road equal to the
                // previous carrot's road is moved by one in a random direction, kept in 0..2 by
                // RepeatInt.
                rabbitsOnOneRoad = Random.Range(rabbitsOnRoadMin, rabbitsOnRoadMax + 1);
                rabbitsRoadIndex = Random.Range(0, 3);
                if (rabbitsRoadIndex == lastRabbitSpawnedRoadIndex)
                {
                    int repeatCount;
                    rabbitsRoadIndex = GameUtils.RepeatInt(0, 2, rabbitsRoadIndex + GameUtils.RandomSign(), out repeatCount);
                }
            }
            // The countdown is 1, so the next counted step places a barrier, and its gold carrot
            // goes one row lower, on this row. This carrot's road is remembered so the two stay
            // apart.
            if (stepsForNextBarrier == 1)
                rabbitSpawnRoadIndexForGoldCarrot = rabbitsRoadIndex;

            rabbitsOnOneRoad--;

            bool useNow;
            MiniGameItemBase carrot = Pool.GetObject(Pool.EPoolObject.mini_game_simple_carrot, 0, content, carrotPrefab, out useNow, true, GetRoadPosition(rabbitsRoadIndex, step)).GetComponent<MiniGameItemBase>();
            items.Add(carrot);
            carrot.CurrentSpeed = currentSpeed;
            rabbitIsSpawned = true;
            lastRabbitSpawnedRoadIndex = rabbitsRoadIndex;

            // When the total is used up, carrots stop for a rolled gap, a new total is rolled, and
            // an epic rock fall may be queued for that gap.
            if (rabbitsTotalOnRoads <= 0)
            {
                rabbitsDelaySteps = Random.Range(rabbitsOnRoadDelayMin, rabbitsOnRoadDelayMax + 1);
                rabbitsTotalOnRoads = Random.Range(rabbitsOnRoadsTotalMin, rabbitsOnRoadsTotalMax + 1);
                rockFall = Random.value < epicRockFallChance;
            }
            else
                rabbitsTotalOnRoads--;
        }
       
        if (stepsForNextBarrier <= 0)
        {
            // A barrier that has gone back to the pool no longer anchors a single rock fall.
            if (lastSpawnedBarrier != null && !lastSpawnedBarrier.isUsingByPool)
                lastSpawnedBarrier = null;
            
            // A single rock fall needs a live earlier barrier, and it is never chosen for the
            // first barrier after the tutorial.
            if (Random.value <= singleRockFallChance && !setBarrierAfterTutorial && lastSpawnedBarrier != null)
            {
                bool useNow;
                int freeRoadIndex = 0;
                // Picks the lowest road not used by the previous barrier row. That row holds at
                // most two of the three roads, so one is always found.
                for (int i = 0; i < 3; i++)
                {
                    if (!barriersIndicies.Contains(i))
                    {
                        freeRoadIndex = i;
                        break;
                    }
                }
                Vector3 rockPosition = GetRoadPosition(freeRoadIndex, (step - 1));
                float heightAboveBarrier = rockPosition.y - lastSpawnedBarrier.transform.localPosition.y;
                // rockPosition.y - heightAboveBarrier equals the barrier's y, so the rock starts one
                // step above that barrier.
                rockPosition.y = rockPosition.y - heightAboveBarrier + stepSize;
                rockPosition = GetRockFallPosition(rockPosition);
                MiniGameItemBase rock = Pool.GetObject(Pool.EPoolObject.mini_game_moving_barrier, 0, content, movingBarrierPrefab, out useNow).GetComponent<MiniGameItemBase>();
                (rock as MiniGameMovingBarrier).PlaySound();
                items.Add(rock);
                rock.CurrentSpeed = currentSpeed;
                rock.additionalSpeed = movingObjectAdditionalSpeed;

                rock.transform.localPosition = rockPosition;
                // The countdown is rolled again. Clearing lastSpawnedBarrier makes the next
                // barrier-step a barrier row.
                stepsForNextBarrier = UnityEngine.Random.Range(stepsForBarrierMin, stepsForBarrierMax + 1);
                lastSpawnedBarrier = null;
            }
            else
            {
                int goldCarrotRoadIndex = -1;
                bool useNow = false;

                needToSpawnGoldCarrot = Random.value <= goldCarrotSpawnChance && !setBarrierAfterTutorial;
                stepsForNextBarrier = UnityEngine.Random.Range(stepsForBarrierMin, stepsForBarrierMax + 1);

                // Barrier road: the middle road right after the tutorial. Otherwise it is one
                // index below the carrot placed in this row, or a random road when this row has no
                // carrot.
                int roadIndex = lastRabbitSpawnedRoadIndex;                

                if (setBarrierAfterTutorial)
                {
                    roadIndex = 1;
                }
                else
                {
                    if (!rabbitIsSpawned)
                        roadIndex = Random.Range(0, 3);

                    if (roadIndex == lastRabbitSpawnedRoadIndex && rabbitIsSpawned)
                    {
                        int repeatCount;
                        roadIndex = GameUtils.RepeatInt(0, 2, roadIndex - 1, out repeatCount);
                    }
                }

                barriersIndicies.Clear();
                barriersIndicies.Add(roadIndex);
                // Optional second barrier one index below the first, so at most two roads are
                // blocked. For example, a first barrier on road 1 gives roads 1 and 0.
                if (Random.value <= doubleBarrierSpawnChance && !setBarrierAfterTutorial)
                {
                    int repeatCount;
                    barriersIndicies.Add(GameUtils.RepeatInt(0, 2, barriersIndicies[0] - 1, out repeatCount));
                }
                setBarrierAfterTutorial = false;

                for (int i = 0; i < barriersIndicies.Count; i++)
                {
                    Vector3 position = GetRoadPosition(barriersIndicies[i], step);
                    MiniGameItemBase barrier = Pool.GetObject(Pool.EPoolObject.mini_game_barrier, 0, content, barrierPrefab, out useNow, true, position).GetComponent<MiniGameItemBase>();
                    items.Add(barrier);
                    barrier.CurrentSpeed = currentSpeed;

                    // The last barrier of the row becomes the anchor for a later single rock fall.
                    lastSpawnedBarrier = barrier as MiniGameBarrier;
                }

                // The gold carrot goes one row below the barrier row, on a road that has a barrier
                // and differs from the remembered carrot road. For a pair on roads 0 and 2, it
                // takes road 2 when that carrot was on road 0 or 1. For a pair that includes the
                // middle road, it takes road 1, or the other barrier road when the carrot was on
                // road 1. A single barrier on the carrot's road gets no gold carrot.
                if (needToSpawnGoldCarrot || goldCarrotRoadIndex != -1)
                {
                    if (goldCarrotRoadIndex >= 0)
                        goldCarrotRoadIndex = -1;

                    if (goldCarrotRoadIndex < 0)
                    {
                        if (!barriersIndicies.Contains(1) && barriersIndicies.Count > 1)
                        {
                            if (rabbitSpawnRoadIndexForGoldCarrot == 0 || rabbitSpawnRoadIndexForGoldCarrot == 1 || lastRabbitSpawnedRoadIndex < 0)
                                goldCarrotRoadIndex = 2;
                            else
                                goldCarrotRoadIndex = 0;
                        }

                        if (barriersIndicies.Count > 1 && barriersIndicies.Contains(1))
                        {
                            if (rabbitSpawnRoadIndexForGoldCarrot != 1 || lastRabbitSpawnedRoadIndex < 0)
                                goldCarrotRoadIndex = 1;
                        }
                    }                    

                    if (goldCarrotRoadIndex < 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            if (i == rabbitSpawnRoadIndexForGoldCarrot)
                                continue;
                            if (!barriersIndicies.Contains(i))
                                continue;

                            goldCarrotRoadIndex = i;
                            break;
                        }
                    }
                    if (goldCarrotRoadIndex >= 0)
                    {
                        Vector3 position = GetRoadPosition(goldCarrotRoadIndex, step - 1);
                        MiniGameItemBase goldCarrot = Pool.GetObject(Pool.EPoolObject.mini_game_gold_carrot, 0, content, goldCarrotPrefab, out useNow, true, position).GetComponent<MiniGameItemBase>();
                        items.Add(goldCarrot);
                        goldCarrot.CurrentSpeed = currentSpeed;
                        goldCarrotRoadIndex = -1;
                    }
                    rabbitSpawnRoadIndexForGoldCarrot = -1;
                    needToSpawnGoldCarrot = false;
                }
            }
        }
        else
            stepsForNextBarrier--;
    }

    /// <summary>
    /// Raises a spawn point so a rock that falls movingObjectAdditionalSpeed faster still reaches
    /// the UFO's height when an object at the original point would. For example, 1100 above the UFO
    /// at speed 1000 is 1.1 s, so with extra speed 200 the rock starts 220 higher.
    /// </summary>
    Vector3 GetRockFallPosition(Vector3 spawnedPosition)
    {
        float time = (spawnedPosition.y - ufoItem.transform.localPosition.y) / currentSpeed;
        spawnedPosition += (Vector3.up) * (time * movingObjectAdditionalSpeed);
        return spawnedPosition;
    }

    /// <summary>
    /// Row position: x is the road center, and y = step * stepSize - firstStepYDimention.
    /// </summary>
    Vector3 GetRoadPosition(int roadIndex, int step)
    {
        return new Vector3(GetRoadCenterCoordinate(roadIndex), step * stepSize - firstStepYDimention);
    }

    /// <summary>
    /// With roadWidth 300, roads 0, 1 and 2 map to x -150, 0 and 150, half a width apart.
    /// </summary>
    float GetRoadCenterCoordinate(int roadIndex)
    {
        return roadIndex * roadWidth / 2 - roadWidth / 2;
    }

    /// <summary>
    /// Only active items at or above the UFO's height count, so objects already below it are
    /// ignored.
    /// </summary>
    void CollisionDetectProcess()
    {
        if (IsGameOver)
            return;
        foreach (MiniGameItemBase obj in items)
        {
            if (!obj.isUsingByPool || obj.ignoreCollisions)
                continue;

            if (obj.transform.localPosition.y < ufoItem.transform.localPosition.y)
                continue;

            // Barriers and rocks end the run at once and stop the scan. Carrots are counted and
            // returned to the pool.
            if (Vector2.Distance(obj.transform.localPosition, ufoItem.transform.localPosition) <= collisionRadius)
            {
                switch (obj.poolObjectType)
                {                 
                    case Pool.EPoolObject.mini_game_barrier:
                    case Pool.EPoolObject.mini_game_moving_barrier:
                        SetGameOver(true);
                        return;                        
                    case Pool.EPoolObject.mini_game_gold_carrot:
                        goldCarrotsAdded++;
                        UpdateUILabels();
                        AudioController.PlayUISound(AudioController.SoundList.minigameGoldCarrotTaken, 0.8f);
                        break;
                    case Pool.EPoolObject.mini_game_simple_carrot:
                        rabbitsAdded += Root.Instance.resourcesController.MiniGameRabbitExchangeValue;
                        UpdateUILabels();
                        AudioController.PlayUISound(AudioController.SoundList.rabbitMiniGameCollect, 1f, true, true, EClipType.rabbit_collect);
                        break;
                    default:
                        break;
                }
                obj.OnUnuseByPool();
            }
        }
    }

    /// <summary>
    /// Clears pause and applies speed directly, because the IsGameOver setter does not update
    /// speed. The results window opens only on game over.
    /// </summary>
    public void SetGameOver(bool isGameOver)
    {
        IsGameOver = isGameOver;
        IsPause = false;
        UpdateSpeed();
        if (isGameOver)
            GameGUI.Instance.resultsWindow.Open();
    }

    void UpdateUILabels()
    {
        carrotLabel.text = MyExtensions.ToStringExt(goldCarrotsAdded);
        // Collected rabbits are shown without their fractional part.
        rabbitsLabel.text = MyExtensions.ToStringExt(System.Math.Truncate(rabbitsAdded));
    }
}
