/*
 * Tracks nine one-way tutorial flags, saves and loads them through TMsg_TutorialController, and
 * derives TutorialDone from them. Each setter only switches its flag from false to true and then
 * calls OnTutorialChange. OnTutorialChange recomputes TutorialDone and fires onTutorialChange.
 * Loading writes all flags at once and sends a single notification.
 */
using System;
using MyProtoClasses;
using UnityEngine;

public class TutorialController
{
    /// <summary>
    /// Fired on every flag switch and on every load, even when the loaded values are unchanged.
    /// </summary>
    public Action onTutorialChange; //вызывается при изменении значений этого класса

	#region settings

	private bool _firstRabbitSpawned = false; //было ли список кролов заполнен первый раз?
	private bool _firstRabbitCollected = false; //был ли хотя бы 1 кролов собран?
	private bool _firstClickedButtonTechnologies = false; //был кликнут на кнопку с технологиями
	private bool _firstCarrotTargetSwitch = false; //было ли переключение на другой морковный бустер
    private bool _secondCarrotTargetSwitch = false; //было ли переключение на другой морковный бустер
    private bool _catchedNeededUfoCount = false; //выдолнены ли условия для скидки на НЛО
    private bool _firstClickUfoGame = false; //был ли первый клик на игру с НЛО
    private bool _firstTimeMachineClicked = false; //нажали ли на "Машину времени"
    private bool _firstClickMainButton = false; //первое нажатие на главную кнопку
    #endregion

    /// <summary>
    /// Like every flag property below, this ignores an assignment of false or of the current value.
    /// A flag cannot be cleared through its property; only LoadFromPacket can reset it.
    /// </summary>
    public bool FirstRabbitSpawned
    {
        get { return _firstRabbitSpawned; }
        set
        {
            if (value &&
                value != _firstRabbitSpawned)
            {
                _firstRabbitSpawned = value;
                OnTutorialChange();
            }
        }
    }

    public bool FirstRabbitCollected
    {
        get { return _firstRabbitCollected; }
        set
        {
            if (value &&
                value != _firstRabbitCollected)
            {
                _firstRabbitCollected = value;
                OnTutorialChange();
            }
        }
    }

    /// <summary>
    /// Example: setting true twice notifies once; setting false afterwards changes nothing.
    /// </summary>
    public bool FirstClickedButtonTechnologies
    {
        get { return _firstClickedButtonTechnologies; }
        set
        {
            if (value &&
                value != _firstClickedButtonTechnologies)
            {
                _firstClickedButtonTechnologies = value;
                OnTutorialChange();
            }
        }
    }

    public bool FirstCarrotTargetSwitch
    {
        get { return _firstCarrotTargetSwitch; }
        set
        {
            if (value &&
                value != _firstCarrotTargetSwitch)
            {
                _firstCarrotTargetSwitch = value;
                OnTutorialChange();
            }
        }
    }

    public bool FirstClickMainButton
    {
        get { return _firstClickMainButton; }
        set
        {
            if (value &&
                value != _firstClickMainButton)
            {
                _firstClickMainButton = value;
                OnTutorialChange();
            }
        }
    }

    public bool SecondCarrotTargetSwitch
    {
        get { return _secondCarrotTargetSwitch; }
        set
        {
            if (value &&
                value != _secondCarrotTargetSwitch)
            {
                _secondCarrotTargetSwitch = value;
                OnTutorialChange();
            }
        }
    }

    public bool CatchedNeededUfoCount
    {
        get { return _catchedNeededUfoCount; }
        set
        {
            if (value &&
                value != _catchedNeededUfoCount)
            {
                _catchedNeededUfoCount = value;
                OnTutorialChange();
            }
        }
    }

    public bool FirstClickUfoGame
    {
        get { return _firstClickUfoGame; }
        set
        {
            if (value &&
                value != _firstClickUfoGame)
            {
                _firstClickUfoGame = value;
                OnTutorialChange();
            }
        }
    }

    public bool FirstTimeMachineClicked
    {
        get { return _firstTimeMachineClicked; }
        set
        {
            if (value &&
                value != _firstTimeMachineClicked)
            {
                _firstTimeMachineClicked = value;
                OnTutorialChange();
            }
        }
    }

    /// <summary>
    /// Туториал закончен
    /// </summary>
    public bool TutorialDone { get; private set; }

    /// <summary>
    /// Получить класс для передачи в TMsg_TutorialController
    /// </summary>
    /// <returns>класс для передачи</returns>
    public TMsg_TutorialController GetProtoClass()
    {
        // All nine backing fields are copied, matching LoadFromPacket field for field.
        return new TMsg_TutorialController()
        {
            catchedNeededUfoCount = _catchedNeededUfoCount,
            firstClickUfoGame = _firstClickUfoGame,
            firstCarrotTargetSwitch =_firstCarrotTargetSwitch,
            firstClickedButtonTechnologies = _firstClickedButtonTechnologies,
            firstRabbitCollected = _firstRabbitCollected,
            firstRabbitSpawned = _firstRabbitSpawned,
            firstTimeMachineClicked = _firstTimeMachineClicked,
            secondCarrotTargetSwitch = _secondCarrotTargetSwitch,
            firstClickMainButton = _firstClickMainButton
        };
    }

    /// <summary>
    /// Загрузка данных из пакета
    /// </summary>
    /// <param name="msg">Пакет данных с сервера</param>
    public void LoadFromPacket(TMsg_TutorialController msg)
    {
        // The fields are written directly, bypassing the one-way setters, so saved false values do
        // clear flags.
        _catchedNeededUfoCount = msg.catchedNeededUfoCount;
        _firstClickUfoGame = msg.firstClickUfoGame;
        _firstCarrotTargetSwitch = msg.firstCarrotTargetSwitch;
        _firstClickedButtonTechnologies = msg.firstClickedButtonTechnologies;
        _firstRabbitCollected = msg.firstRabbitCollected;
        _firstRabbitSpawned = msg.firstRabbitSpawned;
        _firstTimeMachineClicked = msg.firstTimeMachineClicked;
        _secondCarrotTargetSwitch = msg.secondCarrotTargetSwitch;
        _firstClickMainButton = msg.firstClickMainButton;

        // A single notification covers the whole load.
        OnTutorialChange();
    }

    /// <summary>
    /// Public, so outside code can force a recompute and a notification.
    /// </summary>
    public void OnTutorialChange()
    {
        // True only when all nine flags are set; one missing step keeps the tutorial open.
        TutorialDone = _catchedNeededUfoCount && _firstClickUfoGame && _firstCarrotTargetSwitch &&
                       _firstClickedButtonTechnologies && _firstRabbitCollected && _firstRabbitSpawned &&
                       _firstTimeMachineClicked && _secondCarrotTargetSwitch && _firstClickMainButton;

        if (onTutorialChange != null)
            onTutorialChange();
    }
}
