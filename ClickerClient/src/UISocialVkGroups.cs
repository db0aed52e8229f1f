/// <summary>
/// Panel for the OurVKGroup and the VK Games group. For each group, a join label shows until the
/// player has joined, and a visit label shows afterwards. Each button joins its group if the player
/// is not yet a member, otherwise it opens the group. CheckContent runs at start and on every
/// onJoinedToVkGroupsUpdate event, which is subscribed in OnStart and removed only in OnDestroy, so
/// the labels track membership even while the window is closed.
/// </summary>
public class UISocialVkGroups : UIAnimatedWindow
{
	public UIButton buttonOurGroup;
	public UIButton buttonVKGames;

	public UILabel labelJoinOurGroup;
	public UILabel labelJoinVKGames;

	public UILabel labelVisitOurGroup;
	public UILabel labelVisitVkGames;
	#region implemented abstract members of UIAnimatedWindow

	protected override void  OnStart ()
	{
		base.OnStart ();
		SocialNetworkController.Instance.onJoinedToVkGroupsUpdate+=CheckContent;

		EventDelegate.Add(buttonOurGroup.onClick,OnOurGroupButtonClick);
		EventDelegate.Add(buttonVKGames.onClick,OnVKGamesGroupClick);
		CheckContent ();
	}

	void CheckContent()
	{
		NGUITools.SetActive (labelJoinOurGroup.gameObject, !SocialNetworkController.Instance.IsJoinedToOurVKGroup ());
		NGUITools.SetActive (labelJoinVKGames.gameObject, !SocialNetworkController.Instance.IsJoinedToVKGamesGroup ());

		NGUITools.SetActive (labelVisitOurGroup.gameObject, SocialNetworkController.Instance.IsJoinedToOurVKGroup ());
		NGUITools.SetActive (labelVisitVkGames.gameObject, SocialNetworkController.Instance.IsJoinedToVKGamesGroup ());
	}

	void OnOurGroupButtonClick()
	{
		if (!SocialNetworkController.Instance.IsJoinedToOurVKGroup ()) {
			SocialNetworkController.Instance.JoinToOurVKGroup ();
		} else {
			SocialNetworkController.Instance.OpenOurVKGroup ();
		}
	}

	void OnVKGamesGroupClick()
	{
		if (!SocialNetworkController.Instance.IsJoinedToVKGamesGroup ()) {
			SocialNetworkController.Instance.JoinToVKGamesGroup ();
		} else {
			SocialNetworkController.Instance.OpenVKGamesGroup ();
		}
	}
	#endregion

	void OnDestroy()
	{
		SocialNetworkController.Instance.onJoinedToVkGroupsUpdate-=CheckContent;
	}
}
