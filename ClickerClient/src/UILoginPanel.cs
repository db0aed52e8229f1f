using System;
using UnityEngine;

/// <summary>
/// Login buttons for the social networks, each shown while its network is not linked.
/// onSuccessfulLoginByUser is raised when a login started from this panel succeeds.
/// </summary>
public class UILoginPanel : MonoBehaviour
{
	public UIButton buttonLoginVK;
	public UIButton buttonLoginFB;
	public UIButton buttonLoginOK;

	public Action onSuccessfulLoginByUser;

	private bool isLoginByUser;

	protected virtual void Start()
	{
		SocialNetworkController.Instance.onLoginSuccessful += OnLoginSuccessful;
		SocialNetworkController.Instance.onLogout += CheckContent;

		EventDelegate.Add(buttonLoginVK.onClick, LoginVK);
		EventDelegate.Add(buttonLoginFB.onClick, LoginFB);
		EventDelegate.Add(buttonLoginOK.onClick, LoginOK);

		CheckContent();
	}

	protected virtual void CheckContent()
	{
		NGUITools.SetActive(buttonLoginVK.gameObject, !SocialNetworkController.Instance.IsVkLinked);
		NGUITools.SetActive(buttonLoginFB.gameObject, !SocialNetworkController.Instance.IsFbLinked);
		NGUITools.SetActive(buttonLoginOK.gameObject, !SocialNetworkController.Instance.IsOkLinked);
	}

	void LoginVK()
	{
		isLoginByUser = true;
		SocialNetworkController.Instance.VkLogin();
	}

	void LoginFB()
	{
		isLoginByUser = true;
		SocialNetworkController.Instance.FbLogin();
	}

	void LoginOK()
	{
		isLoginByUser = true;
		SocialNetworkController.Instance.OK_Login();
	}

	void OnLoginSuccessful()
	{
		CheckContent();

		// Logins that the panel did not start, such as the re-login at launch, only refresh it.
		if (isLoginByUser)
		{
			isLoginByUser = false;

			if (onSuccessfulLoginByUser != null)
			{
				onSuccessfulLoginByUser();
			}
		}
	}

	protected virtual void OnDestroy()
	{
		SocialNetworkController.Instance.onLoginSuccessful -= OnLoginSuccessful;
		SocialNetworkController.Instance.onLogout -= CheckContent;
	}
}
