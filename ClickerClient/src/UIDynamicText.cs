/*
 * Set fixes a target and a speed that closes the gap in timeToFill seconds; each Update steps
 * toward it and shows the truncated value.
 */
using System;
using UnityEngine;

/// <summary>
/// A label that counts to the value given to Set in timeToFill seconds.
/// </summary>
public class UIDynamicText : MonoBehaviour
{
	public UILabel label;
	public float timeToFill = 1f;

	private double currentValue;
	private double targetValue;
	private double speed;

	public void Set(double value, bool fromZeroText = false, bool instant = false)
	{
		if (fromZeroText)
		{
			currentValue = 0;
		}

		if (instant)
		{
			currentValue = value;
		}

		targetValue = value;
		speed = Math.Abs(targetValue - currentValue) / timeToFill;
		SetLabel();
	}

	void Update()
	{
		if (currentValue == targetValue)
		{
			return;
		}

		double step = speed * Time.deltaTime;
		// Snapping to the target once a step would reach it stops any overshoot and lets the
		// equality check end the updates.
		currentValue = Math.Abs(targetValue - currentValue) <= step ? targetValue : currentValue + Math.Sign(targetValue - currentValue) * step;
		SetLabel();
	}

	void SetLabel()
	{
		label.text = Math.Truncate(currentValue).ToStringExt();
	}
}
