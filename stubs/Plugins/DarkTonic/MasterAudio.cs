// Stand-in for the MasterAudio plug-in: only its namespace, which GameGUI.cs imports and does not use.
namespace DarkTonic.MasterAudio
{
	internal class NamespaceAnchor
	{
	}
}
