using System;
using UnityEngine;

/// <summary>
/// The UI's fixed size and the screen it is shown on. The UI keeps staticHeight and takes the
/// width of the screen's aspect: 1920 high on a 9:16 screen is 1080 wide.
/// </summary>
public class ScreenUtils : MonoBehaviour
{
	/// <summary>
	/// Background blur of the open windows: its object is shown while any window is open.
	/// </summary>
	[Serializable]
	public class BlurTransition
	{
		public GameObject blurObject;

		private int count;

		public void BlurShow()
		{
			count++;
			NGUITools.SetActive(blurObject, true);
		}

		public void BlurHide()
		{
			count = Mathf.Max(count - 1, 0);
			NGUITools.SetActive(blurObject, count > 0);
		}
	}

	public static ScreenUtils Instance;

	public float staticWidth = 1080;
	public float staticHeight = 1920;
	public BlurTransition blurTransition = new BlurTransition();
	public Action onScreenResolutionChange;

	private int screenWidth;
	private int screenHeight;

	public float AspectRatio
	{
		get { return Screen.width / (float)Screen.height; }
	}

	public float VirtualWidth
	{
		get { return staticHeight * AspectRatio; }
	}

	//пикселей экрана на единицу UI
	public float ScreenScale
	{
		get { return Screen.height / staticHeight; }
	}

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
		// The first frame counts as a change too, so listeners that subscribed in Start get the
		// current size.
		if (screenWidth != Screen.width || screenHeight != Screen.height)
		{
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			if (onScreenResolutionChange != null)
				onScreenResolutionChange();
		}
	}

	/// <summary>
	/// A world position seen by the main camera as a position local to the NGUI root (centre 0,0).
	/// </summary>
	public Vector3 GetWorldToUiPosition(Vector3 worldPosition)
	{
		Vector3 screenPoint = GameGUI.Instance.mainCamera.WorldToScreenPoint(worldPosition);
		return new Vector3((screenPoint.x / Screen.width - 0.5f) * VirtualWidth, (screenPoint.y / Screen.height - 0.5f) * staticHeight, 0f);
	}
}
