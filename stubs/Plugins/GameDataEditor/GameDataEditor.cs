// Stand-in for the GameDataEditor plug-in: only its namespace, which UIMainButtonSwitch.cs imports and does not use.
namespace GameDataEditor
{
	internal class NamespaceAnchor
	{
	}
}
