/*
 * Shows a shareable image for a new location level or rabbit mutation. Open maps the event type
 * and level to an image, decodes that image into a texture, and opens the window only if decoding
 * succeeds. It then sets localized title and description texts and shows either share and cancel
 * buttons or a single OK button, depending on internet access. Sharing sends the stored texts and
 * image type, and closing releases the texture.
 */
using UnityEngine;

public class UISharingWindow : UIAnimatedWindow
{
	public UITexture textureForSharing;
	public UILabel labelSharingText;
	public UILabel labelTitle;

	public UIButton buttonShare;
	public UIButton buttonCancel;
	public UIButton buttonOkWithoutInternet;

	private ESharedImage sharedImageType;
	private Texture2D loadedTexture;

	string textTitle;
	string textDescr;

	#region implemented abstract members of UIAnimatedWindow
	protected override void OnStart ()
	{
		base.OnStart ();
		EventDelegate.Add(buttonShare.onClick, OnShareClick);
		EventDelegate.Add(buttonCancel.onClick, OnCancelClick);
		EventDelegate.Add(buttonOkWithoutInternet.onClick, OnCancelClick);
	}
	#endregion

	public void Open(SharingWindowType windowType, int value)
	{
		sharedImageType = ESharedImage.None;

		switch (windowType) 
		{
		case SharingWindowType.new_level:
			switch (value) 
			{
			case 2:
				sharedImageType = ESharedImage.location_level_2;
				break;
			case 3:
				sharedImageType = ESharedImage.location_level_3;
				break;
			case 4:
				sharedImageType = ESharedImage.location_level_4;
				break;
			case 5:
				sharedImageType = ESharedImage.location_level_5;
				break;
			case 6:
				sharedImageType = ESharedImage.location_level_6;
				break;
			case 7:
				sharedImageType = ESharedImage.location_level_7;
				break;
			case 8:
				sharedImageType = ESharedImage.location_level_8;
				break;
			case 9:
				sharedImageType = ESharedImage.location_level_9;
				break;
			case 10:
				sharedImageType = ESharedImage.location_level_10;
				break;
			}
			break;
		case SharingWindowType.new_mutation:
			switch (value) 
			{
			case 2:
				sharedImageType = ESharedImage.mutation_level_2;
				break;
			case 3:
				sharedImageType = ESharedImage.mutation_level_3;
				break;
			case 4:
				sharedImageType = ESharedImage.mutation_level_4;
				break;
			case 5:
				sharedImageType = ESharedImage.mutation_level_5;
				break;
			case 6:
				sharedImageType = ESharedImage.mutation_level_6;
				break;
			case 7:
				sharedImageType = ESharedImage.mutation_level_7;
				break;
			case 8:
				sharedImageType = ESharedImage.mutation_level_8;
				break;
			case 9:
				sharedImageType = ESharedImage.mutation_level_9;
				break;
			case 10:
				sharedImageType = ESharedImage.mutation_level_10;
				break;
			case 11:
				sharedImageType = ESharedImage.mutation_level_11;
				break;
			}
			break;
		}

		// Any value outside level 2 to 10 or mutation 2 to 11, or any other window type, leaves
		// None, and the window stays closed.
		if (sharedImageType == ESharedImage.None)
			return;
		

		loadedTexture = new Texture2D (900, 1000);

		// LoadImage replaces the texture's size and contents with the decoded image; if decoding
		// fails, nothing opens.
		if (loadedTexture.LoadImage (SocialNetworkController.Instance.GetImageDataForShare (sharedImageType))) {
			Open ();

			textureForSharing.mainTexture = loadedTexture;


			NGUITools.SetActive (buttonShare.gameObject, NetworkManager.isInternetAvailable);
			NGUITools.SetActive (buttonCancel.gameObject, NetworkManager.isInternetAvailable);
			// Without internet, only the OK button is shown, and it just closes the window.
			NGUITools.SetActive (buttonOkWithoutInternet.gameObject, !NetworkManager.isInternetAvailable);
			
			switch (windowType) {
			case SharingWindowType.new_level:
				textTitle = ClickerClient.MainBase.Instance.gui_lang.GetResource ("UI.ShareNewLevelTitle");
				textDescr = string.Format (ClickerClient.MainBase.Instance.gui_lang.GetResource ("UI.ShareNewLevelDescr"), Root.Instance.resourcesController.currentLocationLevelProperties.locationName);
				break;
			case SharingWindowType.new_mutation:
				textTitle = ClickerClient.MainBase.Instance.gui_lang.GetResource ("UI.ShareMutationTitle");
				textDescr = string.Format (ClickerClient.MainBase.Instance.gui_lang.GetResource ("UI.ShareMutationDescr"), Root.Instance.technologiesController.currentRabbitMutation.name);
				break;
			}
				
			labelTitle.text = textTitle;
			labelSharingText.text = textDescr;
		}
	}

	void OnShareClick()
	{
		// Shares the title, description and image type that Open stored.
		SocialNetworkController.Instance.Share (textTitle,textDescr, sharedImageType);
		Close ();
	}

	void OnCancelClick()
	{
		Close ();
	}

	protected override void OnCloseEnd ()
	{
		base.OnCloseEnd ();
		// References to the loaded texture are dropped before Resources.UnloadUnusedAssets is
		// called.
		textureForSharing.mainTexture=null;
		loadedTexture = null;
		Resources.UnloadUnusedAssets ();
	}
}
