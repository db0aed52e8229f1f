using UnityEngine;

/// <summary>
/// The one-time "mini-game unlocked" hint. Its animation clip calls OnAnimationEnd at the end.
/// </summary>
public class UIFirstUfoUnlock : MonoBehaviour
{
	public Animator myAnimator;

	int hashStateUnlockAnimation = Animator.StringToHash("FirstUfoUnlockAnimation");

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
