using UnityEngine;

/// <summary>
/// One row of the invite list: the friend's name and avatar, and a button that sends the invite.
/// </summary>
public class UIFriendInviteItem : MonoBehaviour
{
	public UILabel labelName;
	public UILoadableImage avatar;
	public UIButton buttonInvite;

	private UIFriendsInviteWindow.RequestFriendItem friend;

	void Start()
	{
		EventDelegate.Add(buttonInvite.onClick, OnButtonInviteClick);
	}

	public void SetUserInfo(UIFriendsInviteWindow.RequestFriendItem friend)
	{
		this.friend = friend;
		labelName.text = friend.full_user_name;
		avatar.Load(friend.snUser.avatar_url);
	}

	void OnButtonInviteClick()
	{
		SocialNetworkController.Instance.FriendInvite(friend.snUser.id);
	}
}
