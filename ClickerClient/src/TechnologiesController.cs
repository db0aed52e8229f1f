/*
 * Holds the player's technology upgrades, timed carrot boosters, rabbit mutation level and the
 * technology offered for a reward video, all built from MainBase type tables. Init must run first:
 * it creates one item per record and links addon technologies to their parents. UpdateFromPacket
 * only fills items that already exist. A level change recalculates an item's prices and factors,
 * and an addon's recalculation also refreshes its parent. Tick is called repeatedly: it advances
 * booster timers, picks a reward-video offer and flags when the next mutation level is reachable.
 * GetProtoClass and UpdateFromPacket move this state to and from TMsg_TechnologiesController.
 */
using System;
using System.Collections.Generic;
using static ClickerClient.MainBase.RabbitMutationLevels;
using static ClickerClient.MainBase.TechnologyType;
using static ClickerClient.MainBase.TemporaryBoosterTypes;
using MyProtoClasses;
using UnityEngine;

public class TechnologiesController
{
    /// <summary>
    /// One upgradable technology. Its price and factor properties are cached values that change
    /// only when RecalculateFactors runs.
    /// </summary>
    public class TechnologyItem
    {
        public int id; //ид исследования
        public int level; //уровень исследования
        public TechnologyTypeRecord technologyTypeRecord; //рекорд типа
        public Action onUpdate;//событие обновления исследования - перерасчет, etc.
        public TechnologyItem targetTechnology; //если определено - данное исследование добавляет "множитель" к другому исследованию (например осетр добавляет множитель к буфу моркови)
        public Action onLevelUp; //событие, вызываемое при покупке исследования
        public Dictionary<int, TechnologyItem> additionalTechnologies = new Dictionary<int, TechnologyItem>(); //аддоны к данному исследованию


        public TechnologyItem(TechnologyTypeRecord record)
        {
            technologyTypeRecord = record;
            id = record.id;
            level = 0;

            // A new item starts at level 0, so its price is priceBase truncated and its factor is
            // 0. Addons and the target are not linked yet at this point.
            RecalculateFactors();
        }

        /// <summary>
        /// Max level is achieved?
        /// </summary>
        public bool IsMaxLevelAchieved
        {
            // A maxLevel of 0 or below means the technology has no level cap.
            get { return technologyTypeRecord.maxLevel > 0 && level == technologyTypeRecord.maxLevel; }
        }

        /// <summary>
        /// Premium technology or not
        /// </summary>
        public bool IsPremium
        {
            // Any gold base price makes the technology premium. TechnologyLevelUp then charges
            // gold instead of rabbits, and ClearTechnologies(false) keeps its level.
            get { return technologyTypeRecord.priceGoldBase > 0; }
        }

        /// <summary>
        /// Is available by locatrion level
        /// </summary>
        public bool IsAvailableByLocationLevel
        {
            // Reads the location level from Root on every call, so the result changes as the
            // player advances.
            get { return Root.Instance.resourcesController.currentLocationLevel >= technologyTypeRecord.requiredLocationLevel; }
        }

        /// <summary>
        /// Current level factor
        /// </summary>
        public double CurrentLevelFactor { get; private set; }

        /// <summary>
        /// Factor for additional technologies
        /// </summary>
        public double AdditionalTechnologiesFactor { get; private set; }

        /// <summary>
        /// Current level factor
        /// </summary>
        public double CurrentLevelFactorWithAdditionalTechnologies { get; private set; }
        
        /// <summary>
        /// Next level price
        /// </summary>
        public double NextLevelPrice { get; private set; }

        /// <summary>
        /// Next level price (gold)
        /// </summary>
        public int NextLevelPriceGold { get; private set; }

        /// <summary>
        /// Level up technology
        /// </summary>
        public void LevelUp()
        {
            level++;
            // Recalculating right after the increment makes the price properties quote the next
            // level, and also refreshes the parent and fires onUpdate.
            RecalculateFactors();
        }

        /// <summary>
        /// Recalculate technology factors
        /// </summary>
        public void RecalculateFactors()
        {
            // Reset before the addon loop so that repeated calls do not compound the product.
            AdditionalTechnologiesFactor = 1.0;

            // Example: priceBase 100, inflation 1.15, level 2 gives 100 × 1.3225 = 132.25,
            // truncated to 132. The gold price follows the same curve, and the int cast drops the
            // fraction.
            NextLevelPrice = Math.Truncate(technologyTypeRecord.priceBase * Math.Pow(technologyTypeRecord.inflation, level));
            NextLevelPriceGold = (int)(technologyTypeRecord.priceGoldBase * Math.Pow(technologyTypeRecord.inflation, level));
            // Linear in level, so the factor is 0 at level 0. A multiplier addon at level 0
            // therefore falls back to 1 in the loop below.
            CurrentLevelFactor = technologyTypeRecord.factorBase * level;

            foreach (var additionalTechnology in additionalTechnologies.Values)
            {
                // Only multiplier addons count. With addons at factors 2 and 1.5 the combined
                // multiplier is 3. An addon still at level 0 (factor 0) counts as 1.
                if (additionalTechnology.technologyTypeRecord.factorType != ETechnologyFactorType.multiplier)
                    continue;

                AdditionalTechnologiesFactor *= (additionalTechnology.CurrentLevelFactor > 0.0) ? additionalTechnology.CurrentLevelFactor : 1.0;
            }

            // Example: CurrentLevelFactor 4 with an addon product of 3 gives 12.
            CurrentLevelFactorWithAdditionalTechnologies = CurrentLevelFactor * AdditionalTechnologiesFactor;

            // Propagates upward: an addon's change reaches its parent's combined factor, and the
            // parent in turn refreshes its own target if it has one.
            if (targetTechnology != null)
                targetTechnology.RecalculateFactors();

            // Fires only after the whole chain above has been refreshed.
            if (onUpdate != null)
                onUpdate();
        }


        /// <summary>
        /// Only id and level are saved. Every factor and price is rebuilt from the type record on
        /// load.
        /// </summary>
        public TMsg_TechnologiesController.TMsg_TechnologyItem GetProtoClass()
        {
            return new TMsg_TechnologiesController.TMsg_TechnologyItem()
            {
                id = id,
                level = level
            };
        }
    }

    /// <summary>
    /// A timed booster that collects carrots while idle and runs for usingTime seconds once
    /// activated. When it is idle with a future actionDateTimeEnd, that time is its cooldown end.
    /// </summary>
    public class TemporaryBoosterItem
    {
        public Action onChangeState;
        public double carrotValue;
        /// <summary>
        /// Defaults to the creation moment, so a fresh booster has no time left.
        /// </summary>
        public DateTime actionDateTimeEnd = DateTime.UtcNow;
        public int id; //ид исследования
        public int level; //уровень исследования
        public TemporaryBoosterTypeRecord boosterTypeRecord; //рекорд типа
        public Action onUpdate;//событие обновления исследования - перерасчет, etc.

        /// <summary>
        /// Assigned through the field here, so construction fires no state events.
        /// </summary>
        private ETemporaryBoosterState _state = ETemporaryBoosterState.idle;

        public TemporaryBoosterItem(TemporaryBoosterTypeRecord record)
        {
            boosterTypeRecord = record;
            id = record.id;
            // Boosters start at level 1, so CurrentLevelFactor starts at factorBase.
            level = 1;

            RecalculateFactors();
        }

        /// <summary>
        /// Состояние временного бустера
        /// </summary>
        public ETemporaryBoosterState state
        {
            get { return _state;}
            set
            {
                // Assigning the current state again does nothing, and no events fire.
                if (_state != value)
                {
                    // Entering idle stamps the end time as now. Callers that want a cooldown, such
                    // as Tick, must set actionDateTimeEnd after this assignment.
                    if (value == ETemporaryBoosterState.idle)
                        actionDateTimeEnd = DateTime.UtcNow;

                    _state = value;
                    // Leaving idle empties the collected carrots.
                    if (value != ETemporaryBoosterState.idle)
                        carrotValue = 0;

                    if (onChangeState != null)
                        onChangeState();

                    // The controller is reached through Root, so any booster state change also
                    // fires the controller-wide onUpdate.
                    if (Root.Instance.technologiesController.onUpdate != null) 
                        Root.Instance.technologiesController.onUpdate();
                }
            }
        }

        /// <summary>
        /// Premium technology or not
        /// </summary>
        public bool IsPremium
        {
            get { return boosterTypeRecord.priceGoldBase > 0; }
        }

        /// <summary>
        /// Is available by locatrion level
        /// </summary>
        public bool IsAvailableByLocationLevel
        {
            get { return Root.Instance.resourcesController.currentLocationLevel >= boosterTypeRecord.requiredLocationLevel; }
        }

        /// <summary>
        /// Current level factor - for fox - 10/sec
        /// </summary>
        public double CurrentLevelFactor { get; private set; }
        
        /// <summary>
        /// Next level price
        /// </summary>
        public double NextLevelPrice { get; private set; }

        /// <summary>
        /// Next level price (gold)
        /// </summary>
        public int NextLevelPriceGold { get; private set; }

        /// <summary>
        /// Перезарядить бустер за голд
        /// </summary>
        public void ReloadForGold()
        {
            // Without enough gold nothing changes, and no result tells the caller so.
            if (Root.Instance.resourcesController.Gold < boosterTypeRecord.recoilPriceGold)
                return;

            Root.Instance.resourcesController.Gold -= boosterTypeRecord.recoilPriceGold;
            // Fills the booster to its full price. Setting idle afterwards does not clear
            // carrotValue, so the fill is kept. A booster that was in use stops here.
            carrotValue = boosterTypeRecord.priceBase;
            actionDateTimeEnd = DateTime.UtcNow;
            state = ETemporaryBoosterState.idle;
        }

        public TMsg_TechnologiesController.TMsg_TemporaryBoosterItem GetProtoClass()
        {
            return new TMsg_TechnologiesController.TMsg_TemporaryBoosterItem
            {
                id = id,
                state = (int)state,
                level = level,
                actionDateTimeEnd = actionDateTimeEnd.ToBinary(),
                carrotValue = carrotValue
            };
        }

        /// <summary>
        /// Level up technology
        /// </summary>
        public void LevelUp()
        {
            level++;
            RecalculateFactors();

            if (onUpdate != null)
                onUpdate();
        }

        /// <summary>
        /// Recalculate technology factors
        /// </summary>
        public void RecalculateFactors()
        {
            // The exponent is fixed at 1, so the price is priceBase × inflation whatever the
            // level.
            NextLevelPrice = Math.Truncate(boosterTypeRecord.priceBase * Math.Pow(boosterTypeRecord.inflation, 1));
            NextLevelPriceGold = (int)(boosterTypeRecord.priceGoldBase * Math.Pow(boosterTypeRecord.inflation, 1));
            // Example: factorBase 10 at level 3 gives 30.
            CurrentLevelFactor = boosterTypeRecord.factorBase * level;
        }

        /// <summary>
        /// Получить количество времени до окончания работы бустера
        /// </summary>
        /// <returns>Количество времени до окончания работы бустера</returns>
        public TimeSpan GetActionDurationTimeToEnd()
        {
            // Negative once the end time has passed.
            return actionDateTimeEnd - DateTime.UtcNow;
        }

        /// <summary>
        /// Получить количество времени до окончания работы бустера во время выхода из игры
        /// </summary>
        /// <returns>Количество времени до окончания работы бустера во время выхода из игры</returns>
        public TimeSpan GetActionTimeOffline()
        {
            // Measured from the last save rather than from now. A positive result means the
            // booster was still running or cooling down when data was last saved.
            return actionDateTimeEnd - Root.Instance.lastDataSaveDateTime;
        }

        /// <summary>
        /// Тик работы
        /// </summary>
        public void Tick()
        {
            // An idle booster needs no work here, because its cooldown lives only in
            // actionDateTimeEnd.
            switch (state)
            {
                case ETemporaryBoosterState.idle:
                    break;

                case ETemporaryBoosterState.use:
                    // The controller's Tick checks this at most every 0.3 seconds, so a run can
                    // end up to that much after its end time.
                    if (GetActionDurationTimeToEnd() <= TimeSpan.Zero)
                    {
                        //перевод в кулдаун
                        state = ETemporaryBoosterState.idle;
                        // Must follow the state change, because entering idle resets
                        // actionDateTimeEnd to now. In the reverse order the cooldown would be
                        // lost.
                        actionDateTimeEnd = DateTime.UtcNow + TimeSpan.FromSeconds(boosterTypeRecord.recoilTime);
                    }
                    break;
            }
        }


        /// <summary>
        /// Добавить морковки
        /// </summary>
        /// <param name="delta">Количество морковок</param>
        /// <param name="remainder">Остаток</param>
        public void AddCarrot(double delta, out double remainder)
        {
            //если идет кулдаун - игнорим
            if (state != ETemporaryBoosterState.idle)
            {
                // NegativeInfinity tells the caller that nothing was taken while the booster is in
                // use.
                remainder = double.NegativeInfinity;
                return;
            }

            // Example: priceBase 100 and carrotValue 70. A delta of 50 gives remainder 20; a delta
            // of 20 gives -10.
            remainder = delta - (boosterTypeRecord.priceBase - carrotValue);
            if (remainder >= 0)
            {
                // Full case: the value is capped at priceBase (100 in the example) and the extra
                // 20 stays with the caller. The state is already idle, so the assignment below
                // fires no events.
                carrotValue = GameUtils.Clamp(carrotValue + delta, 0, boosterTypeRecord.priceBase);
                actionDateTimeEnd = DateTime.UtcNow;
                state = ETemporaryBoosterState.idle;
            }
            else //недобор
            {
                // Under-filled case: all of delta is kept (70 + 20 = 90) and the remainder stays
                // negative.
                carrotValue += delta;
            }
        }
    }

    /// <summary>
    /// Fired after packet loads, mutation level sets, clears, level-ups and any booster state
    /// change.
    /// </summary>
    public Action onUpdate;

    //событие изменения апгрейдов кролов
    public Action onMutationUpgrade;

    //событие обновление данных по технологиям за просмотр видео
    public Action onUpdateRewardVideo;

    /// <summary>
    /// Keyed by technology type id and filled by Init.
    /// </summary>
    public readonly Dictionary<int, TechnologyItem> items = new Dictionary<int, TechnologyItem>(); //все элементы исследований

    //текущие временные бустеры
    public Dictionary<int, TemporaryBoosterItem> temporary_boosters = new Dictionary<int, TemporaryBoosterItem>();

    /// <summary>
    /// Null means carrots are not diverted: AddCarrotToTemporaryBooster then hands the whole delta
    /// back.
    /// </summary>
    public TemporaryBoosterItem targetTemporaryBooster; //временный бустер, который в текущий момент может отъедать от морковок

    /// <summary>
    /// The Time.time at which boosters tick next. Tick moves it 0.3 seconds ahead each time it
    /// fires.
    /// </summary>
    private double temporaryBoosterNextTimeTick = Time.time;
    /// <summary>
    /// Null means there is no wait, so the next Tick may pick an offer at once.
    /// </summary>
    public DateTime? nextDtRewardVideoForTechnology = null; //время когда будет доступна технология для просмотра видосика
    /// <summary>
    /// 0 means no technology is currently offered.
    /// </summary>
    public int rewardVideoTechnologyId = 0; //технология для которой доступна кнопка улучшения

    /// <summary>
    /// A load overwrites this only when the saved level is above 0.
    /// </summary>
    public int currentRabbitMutationLevel = 1; //номер текущего уровня апгрейда кролов

    public Action onNewMutationLevelAvailable;

    //время которое считается как офлайн
    public TimeSpan maxTimeOffline = TimeSpan.FromHours(2);
    /// <summary>
    /// Compared against the achievement thresholds in CheckTechnologiesAchievement.
    /// </summary>
    public int TotalTechnologiesLevel;
    private bool isNewMutationLevelAvailable;

    /// <summary>
    /// Stays unchanged when SetMutationLevel gets a level that is missing from the table.
    /// </summary>
    public RabbitMutationLevelRecord currentRabbitMutation;
    /// <summary>
    /// Null when the table has no record for the level after the current one. That blocks
    /// UpgradeMutationLevel and the availability check in Tick.
    /// </summary>
    public RabbitMutationLevelRecord nextRabbitMutation;

    public bool IsNewMutationAvailable
    {
        get { return isNewMutationLevelAvailable; }
        set
        {
            // The event fires only on an actual change of value.
            if (value != isNewMutationLevelAvailable)
            {
                isNewMutationLevelAvailable = value;
                if (onNewMutationLevelAvailable != null)
                    onNewMutationLevelAvailable();
            }
        }
    }

    /// <summary>
    /// получить класс для протобафа
    /// </summary>
    /// <returns>класс для протобафе</returns>
    public TMsg_TechnologiesController GetProtoClass()
    {
        var packet = new TMsg_TechnologiesController();

        foreach (var item in items.Values)
        {
            packet.technology_items.Add(item.GetProtoClass());
        }

        foreach (var item in temporary_boosters.Values)
        {
            packet.tempotary_booster_items.Add(item.GetProtoClass());
        }

        // With no target booster the id field is left unset.
        if (targetTemporaryBooster != null)
            packet.targetTemporaryBoosterId = targetTemporaryBooster.id;

        // Saves the level of the current record, not the currentRabbitMutationLevel field.
        if (currentRabbitMutation != null)
            packet.currentMutationLevel = currentRabbitMutation.level;

        // Left unset when no wait is pending. UpdateFromPacket reads it only when its Specified
        // flag is set.
        if (nextDtRewardVideoForTechnology != null)
            packet.nextDtRewardVideoForTechnology = nextDtRewardVideoForTechnology.Value.ToBinary();

        return packet;
    }

    /// <summary>
    /// обновить исследования из пакета
    /// </summary>
    /// <param name="msg"></param>
    public void UpdateFromPacket(TMsg_TechnologiesController msg)
    {
        // Any active offer is dropped on load; only a pending wait time is restored below.
        rewardVideoTechnologyId = 0;
        nextDtRewardVideoForTechnology = null;

        // An id of 0 or less keeps the current target. An id that matches no booster clears it,
        // since TryGetValue writes null on a miss.
        if (msg.targetTemporaryBoosterId > 0)
        {
            targetTemporaryBooster = null;
            temporary_boosters.TryGetValue(msg.targetTemporaryBoosterId, out targetTemporaryBooster);
        }

        if (msg.technology_items != null)
        {
            //заполнение полей исследований
            foreach (var msgItem in msg.technology_items)
            {
                //найдем исследование (они все должны из БД быть проинициализированны
                TechnologyItem item = null;
                // Ids missing from the type tables are skipped, so Init must have run before this.
                if (!items.TryGetValue(msgItem.id, out item))
                    continue;

                //уровень
                item.level = msgItem.level;

                //пересчет статов
                item.RecalculateFactors();

            }

            // Boosters are read only inside the technology_items null check.
            foreach (var msgItem in msg.tempotary_booster_items)
            {
                TemporaryBoosterItem item = null;
                if (!temporary_boosters.TryGetValue(msgItem.id, out item))
                    continue;

                item.level = msgItem.level;
                // The setter may fire events and, when leaving idle, zero carrotValue. That is why
                // the saved carrot count is written after it.
                item.state = (ETemporaryBoosterState)msgItem.state;
                item.carrotValue = msgItem.carrotValue;

                // The saved end time is taken after the state: a running booster's end, or an idle
                // one's cooldown end.
                item.actionDateTimeEnd = DateTime.FromBinary(msgItem.actionDateTimeEnd);

                //пересчет статов
                item.RecalculateFactors();
            }
        }

        // A value of 0 or less keeps the current level.
        if (msg.currentMutationLevel > 0)
            currentRabbitMutationLevel = msg.currentMutationLevel;

        if (msg.nextDtRewardVideoForTechnologySpecified)
            nextDtRewardVideoForTechnology = DateTime.FromBinary(msg.nextDtRewardVideoForTechnology);

        // Refreshes the current and next mutation records and clears the availability flag. Tick
        // raises the flag again if the threshold is already met.
        SetMutationLevel(currentRabbitMutationLevel);

        //событие обновление исследований
        if (onUpdate != null) onUpdate();
    }

    /// <summary>
    /// Must run before UpdateFromPacket. Items are added with Dictionary.Add, so each type id may
    /// appear only once.
    /// </summary>
    public void Init()
    {
        //заполняем исследование рекордами из бд типов
        foreach (var technologyType in ClickerClient.MainBase.Instance.technology_types._records.Values)
        {
            items.Add(technologyType.id, new TechnologiesController.TechnologyItem(technologyType));
        }

        //цикл по всем исследованиям - ищем аддоны к исследованиям
        foreach (var technologyItem in items.Values)
        {
            // Linking needs every item created first, hence the separate pass. An addon whose
            // target id is missing stays unlinked.
            if (technologyItem.technologyTypeRecord.factorTargetType == ETechnologyFactorTargetType.technology_addon &&
                technologyItem.technologyTypeRecord.targetTechnologyId > 0)
            {
                //найдем родительское исследование
                TechnologyItem targetTechnologyItem = null;
                if (!items.TryGetValue(technologyItem.technologyTypeRecord.targetTechnologyId, out targetTechnologyItem))
                    continue;

                //добавим аддон данное исследование
                targetTechnologyItem.additionalTechnologies.Add(technologyItem.id, technologyItem);
                // This back-link is what lets an addon's RecalculateFactors refresh its parent.
                technologyItem.targetTechnology = targetTechnologyItem;
            }
        }

        //заполняем реккордами временные бустеры
        foreach (var temporaryBoosterType in ClickerClient.MainBase.Instance.temporary_booster_types._records.Values)
        {
            temporary_boosters.Add(temporaryBoosterType.id, new TemporaryBoosterItem(temporaryBoosterType));
        }

        // Uses the current field value, which is 1 by default.
        SetMutationLevel(currentRabbitMutationLevel);
    }

    private void SetMutationLevel(int level)
    {
        // An unknown level leaves currentRabbitMutation as it was.
        if (ClickerClient.MainBase.Instance.rabbit_mutation_levels._records.ContainsKey(level))
        {
            currentRabbitMutation = ClickerClient.MainBase.Instance.rabbit_mutation_levels._records[level];
        }

        nextRabbitMutation = null;
        // TryGetValue leaves null when there is no next level.
        ClickerClient.MainBase.Instance.rabbit_mutation_levels._records.TryGetValue(level + 1, out nextRabbitMutation);

        // Reset on every level set; Tick raises it again once RabbitsTotal reaches the next
        // threshold.
        IsNewMutationAvailable = false;

        if (onUpdate != null) onUpdate();
    }

    /// <summary>
    /// улучшение уровня у кроликов
    /// </summary>
    public void UpgradeMutationLevel()
    {
        // Both checks return silently: nothing is reset unless the next level exists and its
        // IsMutationLevelAvailable passes.
        if (nextRabbitMutation == null) return;
        if (!nextRabbitMutation.IsMutationLevelAvailable()) return;

        currentRabbitMutationLevel = nextRabbitMutation.level;

        SetMutationLevel(currentRabbitMutationLevel);

        //обнулим все технологии
        ClearTechnologies(false);

        //установка кроликов в 0
        Root.Instance.resourcesController.SetRabbitsValue(0);

        //сбросим не собранные морковки
        Root.Instance.resourcesController.FilledSlotsOnLocation = 0;
        Root.Instance.resourcesController.FilledSlotsOnLocation = 0;
        Root.Instance.resourcesController.carrotForLevelUp = 0;
        // Progress restarts at location level 1 after technologies and rabbits are cleared.
        // Premium technologies keep their levels because ClearTechnologies gets false.
        Root.Instance.resourcesController.SwitchToLevelWithoutCamera(1);

        rewardVideoTechnologyId = 0;
        nextDtRewardVideoForTechnology = null;
        IsNewMutationAvailable = false;

        // Fired last, after every reset above.
        if (onMutationUpgrade != null) onMutationUpgrade();
    }

    /// <summary>
    /// удалить все технологии
    /// </summary>
    public void ClearTechnologies(bool clearWithPremium = true)
    {
        // With clearWithPremium false, gold-priced technologies keep their level.
        foreach (var technologyItem in items.Values)
        {
            if (!clearWithPremium &&
                technologyItem.IsPremium)
                continue;

            technologyItem.level = 0;
            // Each recalculation also refreshes the item's parent and fires the item's onUpdate.
            technologyItem.RecalculateFactors();
        }

        foreach (var item in temporary_boosters.Values)
        {
            item.carrotValue = 0;
            // Boosters that are already idle fire no events and keep their actionDateTimeEnd, so a
            // running cooldown survives. Running boosters stop with an end time of now.
            item.state = ETemporaryBoosterState.idle;
        }

        if (onUpdate != null)
            onUpdate();
    }

    private void ClearRewardVideo()
    {
        rewardVideoTechnologyId = 0;
        // The next offer can appear 180 seconds from now; Tick picks it.
        nextDtRewardVideoForTechnology = DateTime.UtcNow + TimeSpan.FromSeconds(180);
        if (onUpdateRewardVideo != null) onUpdateRewardVideo();
    }

    /// <summary>
    /// Улучшить технологию
    /// </summary>
    /// <param name="id">ид технологии</param>
    public bool TechnologyLevelUp(int id, bool byRewardVideo = false)
    {
        TechnologyItem item = null;

        // The offer is used up before the checks below, so it is spent even if the level-up then
        // fails.
        if (byRewardVideo)
            ClearRewardVideo();

        if (!items.TryGetValue(id, out item))
        {
            Debug.LogWarning("Итем не найден");
            return false;
        }

        // The checks run in this order, and each failure only logs a warning and returns false.
        if (item.IsMaxLevelAchieved)
        {
            Debug.LogWarning("Достигнут максимальный уровень");
            return false;
        }

        if (!item.IsAvailableByLocationLevel)
        {
            Debug.LogWarning("Недостаточно уровня локации");
            return false;
        }

        if (!byRewardVideo)
        {
            // Any gold base price means payment in gold; otherwise rabbits pay.
            if (item.technologyTypeRecord.priceGoldBase > 0)
            {
                if (!Root.Instance.resourcesController.CheckGoldEnought(item.NextLevelPriceGold))
                {
                    Debug.LogWarning("Недостаточно золота");
                    return false;
                }
            }
            else
            {
                if (Root.Instance.resourcesController.Rabbits < item.NextLevelPrice)
                {
                    Debug.LogWarning("Недостаточно кроликов");
                    return false;
                }
            }


            // The price is read before LevelUp, so the player pays the quote for the current
            // level.
            if (item.technologyTypeRecord.priceGoldBase > 0)
            {
                Root.Instance.resourcesController.Gold -= item.NextLevelPriceGold;
            }
            else
                Root.Instance.resourcesController.IncOrDecRabbitsValue(-item.NextLevelPrice);
        }

        //левелап технологии
        item.LevelUp();

        // Saved right after the change and before any event fires.
        Root.SaveData(false);

        // A maxed technology can no longer be offered, so the offer is cleared and a new wait is
        // scheduled.
        if (item.IsMaxLevelAchieved &&
            rewardVideoTechnologyId == item.id)
        {
            ClearRewardVideo();
        }

        //событие изменения исследований
        if (onUpdate != null) onUpdate();

        //событие изменения конкретной технологии
        if (item.onLevelUp != null) item.onLevelUp();

        // The upgrade sound plays only on success.
        AudioController.PlayUISoundRandom(AudioController.SoundList.defaultButtonClick, 0.65f, true, true, EClipType.technology_upgrade);
        return true;
    }

    /// <summary>
    /// Добавить морковки временному бустеру
    /// </summary>
    /// <param name="delta">Количество морковок</param>
    /// <param name="remainder">Остаток</param>
    public void AddCarrotToTemporaryBooster(double delta, out double remainder)
    {
        // With no target booster, all carrots go back to the caller.
        if (targetTemporaryBooster == null)
        {
            remainder = delta;
            return;
        }

        // A booster in use returns NegativeInfinity as the remainder.
        targetTemporaryBooster.AddCarrot(delta, out remainder);
    }

    /// <summary>
    /// Активировать бустер
    /// </summary>
    /// <param name="booster">бустер</param>
    /// <param name="isByVideo">Активация за видео</param>
    /// <returns>Удачно активировали иди нет</returns>
    public bool ActivateBooster(TemporaryBoosterItem booster, bool isByVideo)
    {
        //noy  yet, all busy
        if (booster == null || booster.state == ETemporaryBoosterState.use)
            return false;

        // Activation by video skips both the gold check and the charge.
        if (!isByVideo)
        {
            //not enought gold
            if (!Root.Instance.resourcesController.CheckGoldEnought(booster.boosterTypeRecord.priceGoldBase))
                return false;

            Root.Instance.resourcesController.Gold -= booster.boosterTypeRecord.priceGoldBase;
        }

        //ok, ok, baby
        booster.actionDateTimeEnd = DateTime.UtcNow + TimeSpan.FromSeconds(booster.boosterTypeRecord.usingTime);
        // The end time is set first so that handlers fired by this state change already see it.
        // Leaving idle also zeros carrotValue.
        booster.state = ETemporaryBoosterState.use;

        return true;
    }


    /// <summary>
    /// Тик работы с временными бустерами
    /// </summary>
    public void Tick()
    {
        // Booster timers are checked at most once every 0.3 seconds of Time.time, not on every
        // call.
        if (temporaryBoosterNextTimeTick <= Time.time)
        {
            temporaryBoosterNextTimeTick = Time.time + 0.3f;
            foreach (var item in temporary_boosters.Values)
            {
                item.Tick();
            }
        }

        //проверка на нахождение кнопки просмотр видео для буста технологии
        if (rewardVideoTechnologyId <= 0)
        {
            // Searches only when no offer is active and the wait has passed or was never set.
            if ((nextDtRewardVideoForTechnology != null && nextDtRewardVideoForTechnology.Value <= DateTime.UtcNow) ||
                nextDtRewardVideoForTechnology == null)
            {
                TechnologyItem rewardItemPrimary = null;
                TechnologyItem rewardItemSecondary = null;
                // MinValue lets the first eligible item become the primary.
                double priceRewardItemPrimary = double.MinValue, priceRewardItemSecondary = double.MinValue;
                //цикл по технологиям, находим самую дорогую доступную для прокачки
                foreach (var item in items.Values)
                {
                    if (item.IsPremium)
                        continue;

                    //если недоступна по уровню
                    if (!item.IsAvailableByLocationLevel ||
                        item.IsMaxLevelAchieved ||
                        !item.technologyTypeRecord.isCanUpgradeByVideo)
                        continue;

                    // Keeps the two highest prices. Example with prices 500, 300, 800 in that
                    // order: 500 becomes primary and 300 secondary, then 800 takes primary and
                    // pushes 500 down to secondary.
                    if (item.NextLevelPrice > priceRewardItemPrimary)
                    {
                        rewardItemSecondary = rewardItemPrimary;
                        priceRewardItemSecondary = priceRewardItemPrimary;

                        priceRewardItemPrimary = item.NextLevelPrice;
                        rewardItemPrimary = item;
                    }
                    else if (item.NextLevelPrice > priceRewardItemSecondary)
                    {
                        priceRewardItemSecondary = item.NextLevelPrice;
                        rewardItemSecondary = item;
                    }
                }

                // When two candidates exist, a coin flip may pick the runner-up instead.
                if (rewardItemSecondary != null &&
                    GameUtils.RandomBool())
                    rewardItemPrimary = rewardItemSecondary;

                // With no candidate the id stays 0, so the search and the onUpdateRewardVideo call
                // repeat on the next Tick.
                if (rewardItemPrimary != null)
                    rewardVideoTechnologyId = rewardItemPrimary.id;

                if (onUpdateRewardVideo != null) onUpdateRewardVideo();
            }
        }

        // The flag is raised once here, and SetMutationLevel clears it again.
        if (nextRabbitMutation != null &&
            Root.Instance.resourcesController.RabbitsTotal >= nextRabbitMutation.rabbitsCountForUpgrade &&
            !isNewMutationLevelAvailable)
        {
            IsNewMutationAvailable = true;
        }
    }

    //проверка на выполнение ачивоки по исследованиям
    public void CheckTechnologiesAchievement()
    {
        // Without the social controller, no progress is reported.
        if (SocialNetworkController.Instance == null)
            return;

        // Each threshold reached reports 100 progress for its achievement, and does so again on
        // every call.
        if (TotalTechnologiesLevel >= 10)
            SocialNetworkController.Instance.ReportAchievementProgress(EAchieventsIds.achievement_farmer_beginner, 100);

        if (TotalTechnologiesLevel >= 50)
            SocialNetworkController.Instance.ReportAchievementProgress(EAchieventsIds.achievement_advanced_farmer, 100);

        if (TotalTechnologiesLevel >= 100)
            SocialNetworkController.Instance.ReportAchievementProgress(EAchieventsIds.achievement_farm_builder, 100);

        if (TotalTechnologiesLevel >= 200)
            SocialNetworkController.Instance.ReportAchievementProgress(EAchieventsIds.achievement_advanced_manufacturer, 100);
    }
}
