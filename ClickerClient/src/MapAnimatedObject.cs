/*
 * Plays a squash-and-stretch pulse on the object's transform. Scale starts a four-step cycle that
 * Update advances each frame, optionally with a rabbit sound, and subclasses add per-frame work
 * through OnUpdate.
 */
using UnityEngine;

public class MapAnimatedObject : MonoBehaviour 
{
	public float  maxScale = 1.15f;
	public float  scaleTime = .5f;
	public TriggerSoundType soundType;
	public bool isAutoScale = false;
	public bool isDisableAfterScaleEnd = false;
	
	private bool  isScalingAchieved;
	private int scalingStep;
	private float scaleSpeed;

	private PoolObject poolObject;
	
	void Awake()
	{
		isScalingAchieved = true;
		// Each of the four steps moves one axis by maxScale-1, so with the defaults speed =
		// 4*0.15/0.5 = 1.2 per second and a cycle takes 0.5 s. It is computed once, so later
		// changes to maxScale or scaleTime don't affect it.
		scaleSpeed = (maxScale-1)*4 / scaleTime; // 4 - count of steps in one full scale

		poolObject = GetComponent<PoolObject>();
		if (this.isAutoScale)
		{
			Scale();
		}
	}

	public void  Scale()
	{
		// Calls made while a cycle is running are ignored.
		if (!this.isScalingAchieved)
			return;
		
		this.isScalingAchieved = false;
		this.scalingStep = 0;
		
		if (GameControl.IsCanClickOnObjects)
		{
			if (this.soundType == TriggerSoundType.rabbit)
			{
				// The sound is skipped only if the pooled object was taken into use less than 0.5
				// s ago and the time machine window is closed.
				if ((poolObject == null || Time.time - poolObject.useByPoolTimeStart >= 0.5f)
					|| GameGUI.Instance.timeMachineWindow.state != EWindowState.closed)
					AudioController.PlayUISound(AudioController.SoundList.rabbitScale, 1.0f, true, true, EClipType.rabbit_spawn);

			}
		}
	}

	void Update()
	{
		if (!this.isScalingAchieved)
		{
			Vector3 newScale = transform.localScale;

			switch (this.scalingStep)
			{
			case 0:
				{
					newScale.y = GameUtils.FromTo(newScale.y, maxScale, Time.deltaTime*scaleSpeed, out isScalingAchieved);
					// Setting the other axis to the reciprocal keeps x*y at 1 while stretching.
					newScale.x = 1/newScale.y;

					if (this.isScalingAchieved)
					{
						this.isScalingAchieved = false;
						this.scalingStep++;
					}
					break;
				}
			case 1:
				{
					newScale.y = GameUtils.FromTo(newScale.y, 1, Time.deltaTime*scaleSpeed, out isScalingAchieved);
					newScale.x = 1/newScale.y;
					
					if (this.isScalingAchieved)
					{
						this.isScalingAchieved = false;
						this.scalingStep++;
					}
					break;
				}
			case 2:
				{
					newScale.x = GameUtils.FromTo(newScale.x, maxScale, Time.deltaTime*scaleSpeed, out isScalingAchieved);
					newScale.y = 1/newScale.x;
					
					if (this.isScalingAchieved)
					{
						this.isScalingAchieved = false;
						this.scalingStep++;
					}
					break;
				}
			case 3:
				{
					newScale.x = GameUtils.FromTo(newScale.x, 1, Time.deltaTime*scaleSpeed, out isScalingAchieved);
					newScale.y = 1/newScale.x;
					
					// Only finishing step 3 leaves isScalingAchieved true. That stops the
					// animation block and lets the checks below disable or restart the cycle.
					if (this.isScalingAchieved)
						this.scalingStep = 0; // repeat to x -> 1
					
					break;
				}
			default:
				{
					// idle
					break;
				}
			}
			
			transform.localScale = newScale;
			
			if (this.isScalingAchieved && this.isDisableAfterScaleEnd)
			{
				this.enabled = false;
			}
			
			if (this.isScalingAchieved && this.isAutoScale)
			{
				Scale();
			}
		}

		// Runs every frame, whether or not a cycle is animating.
		OnUpdate();
	}

	protected virtual void OnUpdate()
	{
		
	}
}
