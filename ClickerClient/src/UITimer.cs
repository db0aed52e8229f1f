/*
 * Shows a countdown to a stored target time, or a count-up from it when
 * isTargetDateTimeLaterThanNow is false. Update redraws the label at most once a second. The
 * TimeSpan and seconds overloads turn their argument into a UTC target, and every Set redraws at
 * once.
 */
using System;
using UnityEngine;

public class UITimer : MonoBehaviour
{
    public UILabel labelTimer;

    private float timer;
    private DateTime dateTime = DateTime.Now;

    public bool isTargetDateTimeLaterThanNow = true;
    public ETimeFormat timeFormat = ETimeFormat.with_unit_of_measurement;
    public string prefix = string.Empty;
    
    public void Set(DateTime dateTime)
    {
        this.dateTime = dateTime;
        SetTimerLabel();
    }

	public void Set(TimeSpan timeSpan)
	{
		Set(DateTime.UtcNow + timeSpan);
	}

    public void Set(double seconds)
    {
        Set(TimeSpan.FromSeconds(seconds));
    }

    void Update()
    {
        if (timer > Time.time)
        {
            return;
        }

        SetTimerLabel();
    }

    void SetTimerLabel()
    {
        // Schedules the next redraw one second after this one.
        timer = Time.time + 1;
        // The target is compared with UtcNow, so a DateTime passed in directly should be in UTC; a
        // target 90 seconds ahead shows that 90-second span.
        TimeSpan timeSpan = isTargetDateTimeLaterThanNow ? dateTime - DateTime.UtcNow : DateTime.UtcNow - dateTime;
        labelTimer.text = prefix + GameUtils.GetTimeSpanStringShort(timeSpan, 2, timeFormat);
    }

    public void SetActive(bool state)
    {
        NGUITools.SetActive(gameObject, state);
    }

}
