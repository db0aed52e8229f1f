using UnityEngine;

/// <summary>
/// The player's craft. It moves sideways toward the centre of its road, one of three.
/// </summary>
public class MiniGameUfo : MonoBehaviour
{
	public float speed = 1500f;

	private int roadIndex = 1;

	public int RoadIndex
	{
		get { return roadIndex; }
		set { roadIndex = Mathf.Clamp(value, 0, 2); }
	}

	public float RoadCenterXPosition { get; set; }

	/// <summary>
	/// Back on the middle road, whose centre is x = 0.
	/// </summary>
	public void ResetToStartPosition()
	{
		RoadIndex = 1;
		RoadCenterXPosition = 0f;

		Vector3 pos = transform.localPosition;
		pos.x = RoadCenterXPosition;
		transform.localPosition = pos;
	}

	void Update()
	{
		bool isAchieved;
		Vector3 pos = transform.localPosition;
		pos.x = GameUtils.FromTo(pos.x, RoadCenterXPosition, speed * Time.deltaTime, out isAchieved);
		transform.localPosition = pos;
	}
}
