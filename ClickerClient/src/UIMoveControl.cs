/*
 * Slides an object between a shown and a hidden local position on x or y, or fades its UIPanel
 * alpha between 1 and 0, over timeToTransition seconds. Show activates the object and sets the
 * target; Hide sets the target only. Both enable the component so Update runs. Update steps toward
 * the target each frame and, on arrival, disables itself and calls onShow or onHide, deactivating
 * the object after a hide.
 */
using UnityEngine;
using System;

/// <summary>
/// Контрол для скрытия и появления чего-либо в отдельной панели
/// Позиция\Анимация
/// </summary>
public class UIMoveControl : MonoBehaviour
{
    public float positionToShow;
    public float positionToHide;
    [Range(0.1f, 10)]
    public float timeToTransition = 0.5f;
    public bool isHorisontal = true;
    bool isTargetDestinated;
    float speed;
    float targetValue;
    public Action onHide;
    public Action onShow;

    public UIScalingObject scalingObject;

    public bool isAlpha;
    UIPanel panel;

    /// <summary>
    /// Reports the requested state rather than the current one: it turns true as soon as Hide is
    /// called, before the slide ends.
    /// </summary>
    public bool IsHided
    {
        get
        {
            if (isAlpha)
            {
                return targetValue == 0f;
            }

            return targetValue == positionToHide;
        }
    }

    void Awake()
    {
        scalingObject = GetComponent<UIScalingObject>();

        if (isAlpha)
        {
            panel = GetComponent<UIPanel>();
        }
    }

    // Use this for initialization
    void Start()
    {
        if (!isAlpha)
        {
            // A constant rate makes the whole distance take timeToTransition; positions 0 and 300
            // with 0.5 s give 600 units per second. An alpha fade always covers one unit.
            speed = Mathf.Abs(positionToShow - positionToHide) / timeToTransition;
        }
        else
        {
            speed = 1f / timeToTransition;
        }
    }

    public void Hide()
    {
        isTargetDestinated = false;

        if (isAlpha)
        {
            targetValue = 0f;
        }
        else
        {
            targetValue = positionToHide;
        }

        // Re-enabling restarts Update, which turned itself off at the previous target.
        enabled = true;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);

        isTargetDestinated = false;

        if (isAlpha)
        {
            targetValue = 1f;
        }
        else
        {
            targetValue = positionToShow;
        }

        enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (!isAlpha)
        {            
            Vector3 pos = transform.localPosition;
           
            if (isHorisontal)
            {
                pos.x = GameUtils.FromTo(pos.x, targetValue, Time.deltaTime * speed, out isTargetDestinated);
            }
            else
            {
                pos.y = GameUtils.FromTo(pos.y, targetValue, Time.deltaTime * speed, out isTargetDestinated);
            }

            transform.localPosition = pos;
        }
        else
        {
            // With no UIPanel the fade cannot run, so the component turns off without firing any
            // callback.
            if (panel == null)
            {
                enabled = false;
            }
            else
            {
                panel.alpha = GameUtils.FromTo(panel.alpha, targetValue, Time.deltaTime * speed, out isTargetDestinated);
            }
        }

        if (isTargetDestinated)
        {
            enabled = false;

            if (!IsHided)
            {
                if (onShow != null)
                {
                    onShow();
                }
            }
            else
            {
                if (onHide != null)
                {
                    onHide();
                }

                NGUITools.SetActive(gameObject, false);
            }
        }
    }
}
