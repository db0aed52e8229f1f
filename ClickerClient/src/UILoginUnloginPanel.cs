/*
 * Shows the right social-network logout buttons, platform login or logout buttons, official-group
 * and invite buttons, and the player's avatar and name, based on link state read from
 * SocialNetworkController and Connection. Start adds click handlers to the widgets and subscribes
 * CheckContent to Connection's login and logout events and OnUserInfoLoad to the controller's
 * user-info event. It then runs both once so the panel starts in step with the current state.
 * OnDestroy removes the same subscriptions. The click handlers only call login or logout and never
 * refresh the panel themselves.
 */
using UnityEngine;

public class UILoginUnloginPanel : UILoginPanel
{
    public UIWidget unloginVK;
    public UIWidget unloginFB;
    public UIWidget unloginOK;

    public UIWidget unloginAndroid;
    public UIWidget unloginIOS;

    public UIWidget loginAndroid;
    public UIWidget loginIOS;

    public UIButton buttonOficialGroupSingle;
    public UIButton buttonOficialGroupTwice;
    public UIButton buttonInviteFriends;

    public UILoadableImage userAvatar;
    public UILabel labelUserName;

    /// <summary>
    /// Recomputes every widget's visibility from current state, so it can run any number of times.
    /// The two group buttons never show together: with some network linked, the Twice variant shows
    /// when the VK link is present and the Single variant otherwise, and with nothing linked both
    /// hide. Only the three optional buttons are null-checked.
    /// </summary>
    protected override void CheckContent()
    {
        base.CheckContent();

        NGUITools.SetActive(unloginOK.gameObject, SocialNetworkController.Instance.IsOkLinked);
        NGUITools.SetActive(unloginVK.gameObject, SocialNetworkController.Instance.IsVkLinked);
        NGUITools.SetActive(unloginFB.gameObject, SocialNetworkController.Instance.IsFbLinked);

        if (buttonOficialGroupSingle != null)
        {
            NGUITools.SetActive(buttonOficialGroupSingle.gameObject, SocialNetworkController.Instance.IsSomeSNLinkedIn && !SocialNetworkController.Instance.IsVkLinked);
        }

        if (buttonOficialGroupTwice != null)
        {
            NGUITools.SetActive(buttonOficialGroupTwice.gameObject, SocialNetworkController.Instance.IsSomeSNLinkedIn && SocialNetworkController.Instance.IsVkLinked);
        }

        if (buttonInviteFriends != null)
        {
            NGUITools.SetActive(buttonInviteFriends.gameObject, SocialNetworkController.Instance.IsSomeSNLinkedIn);
        }

        // These widgets follow Connection.isSocialLinked rather than the controller. On Android
        // exactly one of unloginAndroid or loginAndroid is active, and on platforms other than
        // Android and iPhone all four stay hidden.
        NGUITools.SetActive(unloginAndroid.gameObject, Application.platform == RuntimePlatform.Android && Connection.isSocialLinked);
        NGUITools.SetActive(unloginIOS.gameObject, Application.platform == RuntimePlatform.IPhonePlayer && Connection.isSocialLinked);

        NGUITools.SetActive(loginAndroid.gameObject, Application.platform == RuntimePlatform.Android && !Connection.isSocialLinked);
        NGUITools.SetActive(loginIOS.gameObject, Application.platform == RuntimePlatform.IPhonePlayer && !Connection.isSocialLinked); 
    }

    /// <summary>
    /// Does nothing when userAvatar is unassigned. labelUserName is used without its own null
    /// check, so it must be assigned whenever userAvatar is.
    /// </summary>
    void OnUserInfoLoad()
    {
        if (userAvatar != null)
        {
            if (SocialNetworkController.Instance.IsSomeSNLinkedIn)
            {
                userAvatar.Load(SocialNetworkController.Instance.avatar_url);
                labelUserName.text = SocialNetworkController.Instance.nickname;
            }
            else
            {
                userAvatar.ClearTexture();
                labelUserName.text = string.Empty;
            }
        }
    }

    protected override void Start()
    {
        base.Start();

        // Removed again in OnDestroy, so a destroyed panel stops receiving these events.
        Connection.onSocialLogout += CheckContent;
        Connection.onSocialLogin += CheckContent;

        //VK\FB\OK
        EventDelegate.Add(unloginVK.gameObject.AddComponent<UIEventTrigger>().onClick, UnLoginFB);
        EventDelegate.Add(unloginFB.gameObject.AddComponent<UIEventTrigger>().onClick, UnLoginVK);
        EventDelegate.Add(unloginOK.gameObject.AddComponent<UIEventTrigger>().onClick, UnLoginOK);

        EventDelegate.Add(unloginAndroid.gameObject.AddComponent<UIEventTrigger>().onClick, UnLoginAndoid);
        EventDelegate.Add(unloginIOS.gameObject.AddComponent<UIEventTrigger>().onClick, UnLoginIOS);

        EventDelegate.Add(loginAndroid.gameObject.AddComponent<UIEventTrigger>().onClick, LoginAndroid);
        EventDelegate.Add(loginIOS.gameObject.AddComponent<UIEventTrigger>().onClick, LoginIOS);

        if (buttonOficialGroupSingle != null)
        {
            EventDelegate.Add(buttonOficialGroupSingle.onClick, OpenOfficialGroup);
        }

        if (buttonOficialGroupTwice != null)
        {
            EventDelegate.Add(buttonOficialGroupTwice.onClick, OpenOfficialGroup);
        }
       
        if (buttonInviteFriends != null)
        {
            EventDelegate.Add(buttonInviteFriends.onClick, GameGUI.Instance.friendsInviteWindow.Open);
        }

        if (userAvatar != null)
        {
            // Fills the avatar at once from what the controller already holds, then refills it
            // each time onGetUserInfo is raised.
            SocialNetworkController.Instance.onGetUserInfo += OnUserInfoLoad;
            OnUserInfoLoad();
        }

        CheckContent();
    }

    /// <summary>
    /// Returns early unless some network is linked. If both the FB and VK links are present, it
    /// opens both the external page and the VK group window.
    /// </summary>
    private void OpenOfficialGroup()
    {
        if(!SocialNetworkController.Instance.IsSomeSNLinkedIn )
        {
            return;
        }

        if(SocialNetworkController.Instance.IsFbLinked)
        {
            Application.OpenURL("https://www.facebook.com/OfficialGroupExample/");
        }

        if (SocialNetworkController.Instance.IsVkLinked)
        {
            GameGUI.Instance.socialVKGroups.Open();
        }
    }

    void UnLoginFB()
    {
        SocialNetworkController.Instance.Logout();
    }

    void UnLoginVK()
    {
        SocialNetworkController.Instance.Logout();
    }

    void UnLoginOK()
    {
        SocialNetworkController.Instance.Logout();
    }

    void UnLoginAndoid()
    {
        Connection.Logout();
    }

    void LoginAndroid()
    {
        Connection.LoginToSocialNetwork();
    }

    void UnLoginIOS()
    {
        Connection.Logout();
    }

    void LoginIOS()
    {
        Connection.LoginToSocialNetwork();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        Connection.onSocialLogout -= CheckContent;
        Connection.onSocialLogin -= CheckContent;

        if (userAvatar != null)
        {
            SocialNetworkController.Instance.onGetUserInfo -= OnUserInfoLoad;
        }
    }

}
