// Stand-in for a rewarded-video ad service (the code names none): Show "plays" a video for a few seconds of
// game time, counted by the engine's frame loop, and then reports it watched to the end.
using System;
using UnityEngine;

namespace RewardedVideo
{
	public class VideoAd : MonoBehaviour
	{
		public const float videoSeconds = 5f;

		Action<bool> onFinished;
		float secondsLeft;

		/// <summary>
		/// onFinished(true) once the video has played to the end; a video asked for while another
		/// plays is not shown: onFinished(false) at once.
		/// </summary>
		public void Show(Action<bool> onFinished)
		{
			if (this.onFinished != null)
			{
				onFinished(false);
				return;
			}

			Debug.Log("VideoAd: playing a rewarded video for " + videoSeconds + " s.");
			this.onFinished = onFinished;
			secondsLeft = videoSeconds;
		}

		void Update()
		{
			if (onFinished == null)
				return;

			secondsLeft -= Time.deltaTime;
			if (secondsLeft > 0f)
				return;

			var finished = onFinished;
			onFinished = null;
			finished(true);
		}
	}
}
