using UnityEngine;

/// <summary>
/// Shows the image downloaded from a url. Only the last requested url is shown.
/// </summary>
public class UILoadableImage : MonoBehaviour
{
	public UITexture texture;

	private string url;

	public void Load(string url)
	{
		ClearTexture();
		this.url = url;
		SocialNetworkController.Instance.LoadAvatar(url, OnLoaded);
	}

	void OnLoaded(Texture2D loadedTexture, string loadedUrl)
	{
		if (loadedUrl == url)
		{
			texture.mainTexture = loadedTexture;
		}
	}

	public void ClearTexture()
	{
		url = null;
		texture.mainTexture = null;
	}
}
