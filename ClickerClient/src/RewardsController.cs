using UnityEngine;
using System;
using RewardedVideo;

/// <summary>
/// Rewarded video: the reward callback runs only for a video watched to the end.
/// </summary>
public class RewardsController : MonoBehaviour
{
	public static RewardsController Instance = null;

	private VideoAd videoAd;

	void Awake()
	{
		Instance = this;
		videoAd = gameObject.AddComponent<VideoAd>();
	}

	public void ShowRewardVideo(Action onCompleted)
	{
		videoAd.Show((bool watched) => {
			if(watched)
			{
				onCompleted();
			}
		});
	}
}
