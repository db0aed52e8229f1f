using UnityEngine;

/// <summary>
/// Shows the chosen warp sector on the warp button: sprite spritePrefix + sector (1-12).
/// </summary>
public class UIButtonWarp : MonoBehaviour
{
	public UISprite sprite;
	public string spritePrefix;

	public void ChangeSector(int sector)
	{
		sprite.spriteName = spritePrefix + sector;
	}
}
