/*
 * Moves a target transform along offset, scaled each frame by GameUtils.Sin01 with speed and
 * randomOffset, and turns itself off when no target is assigned.
 */
using UnityEngine;

/// <summary>
/// Анимация объектов.
/// Путь
/// </summary>
public class UIPositionAnimation : MonoBehaviour
{
    public Transform animatedTransform;
    public Vector2 offset;
    public float randomOffset;
    public bool isSetRandomOffset;
    public bool isSetRandomOffsetVector;
    
    public float speed = 1f;
    // Use this for initialization
    void Awake()
    {
        if (isSetRandomOffset)
        {
            // Gives each instance its own randomOffset between 0 and 1000, so copies of the same
            // setup do not move in step.
            randomOffset = Random.value * 1000f;
        }

        if(isSetRandomOffsetVector)
        {
            // Each axis becomes a random fraction of its set magnitude with a random sign.
            offset.x = Random.value * offset.x * GameUtils.RandomSign();
            offset.y = Random.value * offset.y * GameUtils.RandomSign();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (animatedTransform == null)
        {
            enabled = false;
            return;
        }
        animatedTransform.localPosition = offset * GameUtils.Sin01(speed, randomOffset);
    }
}
