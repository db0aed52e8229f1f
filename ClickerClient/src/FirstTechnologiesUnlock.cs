using UnityEngine;

/// <summary>
/// The "technologies unlocked" hint. Its animation clip calls OnAnimationEnd at the end.
/// </summary>
public class FirstTechnologiesUnlock : MonoBehaviour
{
	public Animator myAnimator;

	int hashStateUnlockAnimation = Animator.StringToHash("FirstTechnologiesUnlockAnimation");

	public void Activate()
	{
		NGUITools.SetActive(gameObject, true);
		myAnimator.Play(hashStateUnlockAnimation);
	}

	public void OnAnimationEnd()
	{
		NGUITools.SetActive(gameObject, false);
	}
}
