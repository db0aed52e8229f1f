// Stand-in for NGUI: UIWidget, a drawn rectangle; nothing is drawn, its settings are kept.
using UnityEngine;

public class UIWidget : UIRect
{
	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;

	public override float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}
