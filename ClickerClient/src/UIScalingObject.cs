/*
 * Calls Scale at random intervals. Each wait is the quick or long time plus 0 to 2 seconds, for
 * example 5 to 7 seconds in quick mode.
 */
using UnityEngine;

public class UIScalingObject : MapAnimatedObject
{
    /// <summary>
    /// Starts at 0, so the first OnUpdate scales at once.
    /// </summary>
    private float timer;

    public bool isQuickScale;

    public float timeForQuickScale = 5.0f;
    public float timeForLongScale = 10.0f;

    protected override void OnUpdate()
    {
        if (timer <= Time.time)
        {
            timer = Time.time + (isQuickScale ? timeForQuickScale : timeForLongScale) + Random.Range(0.0f, 2.0f);
            Scale();
        }
    }
}
