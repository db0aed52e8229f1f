// Stand-in for NGUI: UIInput, a text field; the player types by setting value.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();

	string mValue = "";

	/// <summary>
	/// A change runs onChange.
	/// </summary>
	public string value
	{
		get { return mValue; }
		set
		{
			if (mValue == value)
				return;
			mValue = value;
			EventDelegate.Execute(onChange);
		}
	}
}
