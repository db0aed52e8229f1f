/*
 * Holds the rate-the-app thresholds and the flags and counters that Root saves, and converts them
 * to and from TMsg_AdditionalValues. Root.SaveData writes them out through GetProtoClass,
 * Root.LoadData reads them back through LoadFromPacket, and Root.Awake adds one to appStartCount
 * after loading. The Set methods add a level to the shared lists only if it is not already there.
 */
using System.Collections.Generic;
using MyProtoClasses;

/// <summary>
/// Saved flags and counters that belong to no controller (TMsg_AdditionalValues), plus the
/// thresholds of the rate-the-app prompt.
/// </summary>
public class AdditionalValues
{
	//после скольких запусков и скольких кролов предлагаем оценить игру
	public int feedbackShowCase_appStart_1 = 5;
	/// <summary>
	/// These thresholds are not copied into the message, so after a load they keep these values.
	/// </summary>
	public int feedbackShowCase_appStart_2 = 15;
	public double feedbackShowCase_totalRabbits_1 = 10000;
	public double feedbackShowCase_totalRabbits_2 = 1000000;

	public bool isFeedbackGiven;
	public int appStartCount;
	public bool isFeedbackShowed_totalRabbits_1;
	public bool isFeedbackShowed_totalRabbits_2;
	public bool isFeedbackShowed_appStart_1;
	public bool isFeedbackShowed_appStart_2;
	public bool isMiniGameTutorialDone;

	private List<int> sharedLevels = new List<int>();
	private List<int> sharedMutations = new List<int>();

	public bool IsLocationLevelShared(int level)
	{
		return sharedLevels.Contains(level);
	}

	public void SetSharedLocationLevel(int level)
	{
		if (!sharedLevels.Contains(level))
			sharedLevels.Add(level);
	}

	public bool IsMutationLevelShared(int level)
	{
		return sharedMutations.Contains(level);
	}

	public void SetSharedMutationLevel(int level)
	{
		if (!sharedMutations.Contains(level))
			sharedMutations.Add(level);
	}

	public TMsg_AdditionalValues GetProtoClass()
	{
		TMsg_AdditionalValues msg = new TMsg_AdditionalValues
		{
			isFeedbackGiven = isFeedbackGiven,
			appStartCount = appStartCount,
			isFeedbackShowed_totalRabbits_1 = isFeedbackShowed_totalRabbits_1,
			isFeedbackShowed_totalRabbits_2 = isFeedbackShowed_totalRabbits_2,
			isFeedbackShowed_appStart_1 = isFeedbackShowed_appStart_1,
			isFeedbackShowed_appStart_2 = isFeedbackShowed_appStart_2,
			isMiniGameTutorialDone = isMiniGameTutorialDone
		};
		msg.sharedLevels.AddRange(sharedLevels);
		msg.sharedMutations.AddRange(sharedMutations);
		return msg;
	}

	public void LoadFromPacket(TMsg_AdditionalValues msg)
	{
		isFeedbackGiven = msg.isFeedbackGiven;
		appStartCount = msg.appStartCount;
		isFeedbackShowed_totalRabbits_1 = msg.isFeedbackShowed_totalRabbits_1;
		isFeedbackShowed_totalRabbits_2 = msg.isFeedbackShowed_totalRabbits_2;
		isFeedbackShowed_appStart_1 = msg.isFeedbackShowed_appStart_1;
		isFeedbackShowed_appStart_2 = msg.isFeedbackShowed_appStart_2;
		isMiniGameTutorialDone = msg.isMiniGameTutorialDone;
		// This appends to the lists without the duplicate check that the Set methods make.
		// Root.Awake calls ReInit, which makes a new instance, before it loads from disc.
		sharedLevels.AddRange(msg.sharedLevels);
		sharedMutations.AddRange(msg.sharedMutations);
	}
}
