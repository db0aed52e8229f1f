using System;
using UnityEngine;

/// <summary>
/// Internet availability. Root calls CheckState every frame, which raises onStateChanged when the
/// availability changes.
/// </summary>
public static class NetworkManager
{
	public static Action onStateChanged;

	private static bool lastState = isInternetAvailable;

	public static bool isInternetAvailable
	{
		get { return Application.internetReachability != NetworkReachability.NotReachable; }
	}

	public static void CheckState()
	{
		if (lastState != isInternetAvailable)
		{
			lastState = !lastState;
			if (onStateChanged != null)
				onStateChanged();
		}
	}
}
