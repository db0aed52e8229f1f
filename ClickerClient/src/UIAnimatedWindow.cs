/*
 * Adds Animator playback to the base window. The Animator is guaranteed by RequireComponent and
 * cached in OnAwake. At the start of opening or closing, the Open or Close state plays by
 * precomputed hash after the base handler.
 */
using UnityEngine;
using UnityEngine.Events;

[RequireComponent(typeof(Animator))]
public class UIAnimatedWindow : UIWindowBase
{
	private Animator myAnimator;

	private int openStateNameHash = Animator.StringToHash("Open");
	private int closeStateNameHash = Animator.StringToHash("Close");

	protected override void OnAwake()
	{
		base.OnAwake();

		myAnimator = GetComponent<Animator>();
	}

	protected override void OnOpenStart()
	{
		base.OnOpenStart();

		myAnimator.Play(openStateNameHash);
	}

	protected override void OnCloseStart()
	{
		base.OnCloseStart();

		myAnimator.Play(closeStateNameHash);
	}
}
