/*
 * Ranks the player's social-network friends by total rabbits and lets a linked player invite
 * friends. A pool of 50 row items is built once, when the first open animation ends. Each time the
 * friends list loads, the first rows are filled from SocialNetworkController.ratingByTotalRabbits
 * and the rest are hidden. While the window is open it listens for login, logout and friends-list
 * events, switching between linked and not-linked content. Those handlers are removed on close and
 * again on destroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIRatingsWindow : UIAnimatedWindow
{
	public GameObject ratingPrefab;
	public UIButton buttonInviteFriend;
	public UIWidget widgetFB;
	public UIWidget widgetVK;
	public GameObject contentLinked;
	public GameObject contentNotLinked;

	public GameObject ratingContent;

	private List<UIRatingItem> ratingItems=new List<UIRatingItem>();

	#region implemented abstract members of UIAnimatedWindow
	protected override void OnStart ()
	{
		base.OnStart ();
		EventDelegate.Add(buttonInviteFriend.onClick,ButtonInvite);
		CheckContent ();
		// When ratingItems is still empty, both loops in OnFriendsListLoaded do nothing and only
		// the table is repositioned.
		OnFriendsListLoaded ();

	}

	protected override void OnOpenStart ()
	{
		base.OnOpenStart ();
		SocialNetworkController.Instance.onLogout+=CheckContent;
		SocialNetworkController.Instance.onLoginSuccessful+=CheckContent;
		SocialNetworkController.Instance.onFriendsListLoaded+=OnFriendsListLoaded;
		// The login state may have changed while the window was closed.
		CheckContent ();
	}

	protected override void OnOpenEnd ()
	{
		base.OnOpenEnd ();

		// The pool is created only on the first open and reused afterwards; rows start hidden
		// until a friends list fills them.
		if (ratingItems.Count==0) {
			for (int i = 0; i < 50; i++) {
				UIRatingItem ratingItem=NGUITools.AddChild(ratingContent,ratingPrefab).GetComponent<UIRatingItem>();
				// The "#000" format pads to three digits, so row 7 is named after the prefab with
				// suffix "_007".
				ratingItem.name=ratingPrefab.name+"_"+i.ToString("#000");
				NGUITools.SetActive(ratingItem.gameObject,false);
				ratingItems.Add(ratingItem);
			}

			ratingContent.GetComponent<UITable> ().repositionNow = true;
		}

		// A friends request is sent only when some network is linked; the rows update when
		// onFriendsListLoaded fires.
		if (SocialNetworkController.Instance.IsSomeSNLinkedIn) {
			SocialNetworkController.Instance.GetFriendsList ();
		}
	}

	void CheckContent()
	{
		NGUITools.SetActive(buttonInviteFriend.gameObject,SocialNetworkController.Instance.IsSomeSNLinkedIn);

		NGUITools.SetActive(widgetFB.gameObject,SocialNetworkController.Instance.IsFbLinked);
		NGUITools.SetActive(widgetVK.gameObject,SocialNetworkController.Instance.IsVkLinked);

		NGUITools.SetActive(contentLinked,SocialNetworkController.Instance.IsSomeSNLinkedIn);
		NGUITools.SetActive(contentNotLinked.gameObject,!SocialNetworkController.Instance.IsSomeSNLinkedIn);
	}

	void OnFriendsListLoaded()
	{
		int index = 0;
		foreach (SocialNetworkController.Friend friend in SocialNetworkController.Instance.ratingByTotalRabbits) {
			// At most ratingItems.Count friends are shown; extra friends are skipped, and ranks
			// start at 1.
			if (index >= ratingItems.Count) {
				break;
			}

			ratingItems[index].SetValues(index+1,friend);
			index++;
		}

		for (int i = 0; i < ratingItems.Count; i++) {
			// A row is visible only if a friend filled it: with 3 friends, rows 0 to 2 show ranks
			// 1 to 3 and the other 47 are hidden.
			NGUITools.SetActive(ratingItems[i].gameObject,i<SocialNetworkController.Instance.ratingByTotalRabbits.Count);
		}

		ratingContent.GetComponent<UITable> ().repositionNow = true;
	}
	#endregion

	void ButtonInvite()
	{
		if(!SocialNetworkController.Instance.IsSomeSNLinkedIn)
			return;

		// Facebook takes precedence when both networks are linked; VK invites go through a
		// separate window.
		if (SocialNetworkController.Instance.IsFbLinked) {
			SocialNetworkController.Instance.FriendInvite(string.Empty);
		} else if (SocialNetworkController.Instance.IsVkLinked) {
			GameGUI.Instance.friendsInviteWindow.Open();
		}


	}
	#region implemented abstract members of UIAnimatedWindow

	protected override void OnCloseEnd ()
	{
		base.OnCloseEnd ();
		SocialNetworkController.Instance.onLogout-=CheckContent;
		SocialNetworkController.Instance.onLoginSuccessful-=CheckContent;
		SocialNetworkController.Instance.onFriendsListLoaded-=OnFriendsListLoaded;
	}

	#endregion

	protected void OnDestroy()
	{
		SocialNetworkController.Instance.onLogout-=CheckContent;
		SocialNetworkController.Instance.onLoginSuccessful-=CheckContent;
		SocialNetworkController.Instance.onFriendsListLoaded-=OnFriendsListLoaded;

	}
}
