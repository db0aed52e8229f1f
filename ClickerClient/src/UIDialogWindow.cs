/*
 * Reusable dialog: Show sets the text, close button and button visibility, rebuilds both button
 * handlers, then opens the window.
 */
using UnityEngine;

public class UIDialogWindow: UIAnimatedWindow
{
	public UIButton buttonOk;
	public UIButton buttonCancel;
	public UILabel labelText;

	public void Show(string text, EventDelegate onClick, EventDelegate onCancel = null, bool isClosable = true, bool isHideAllButtons = false)
	{
		this.isClosable = isClosable;

		NGUITools.SetActive(buttonCloseWindow.gameObject, isClosable);

		labelText.text = text;

		NGUITools.SetActive(buttonOk.gameObject, !isHideAllButtons);
		NGUITools.SetActive(buttonCancel.gameObject, !isHideAllButtons);

		// Handlers are cleared so callbacks from an earlier Show cannot fire; each button then
		// runs the caller's delegate before Close.
		buttonOk.onClick.Clear();
		buttonCancel.onClick.Clear();

		if (onClick != null)
		{
			EventDelegate.Add(buttonOk.onClick, onClick);
		}
        EventDelegate.Add(buttonOk.onClick, Close);

        if (onCancel != null)
		{
			EventDelegate.Set(buttonCancel.onClick, onCancel);
		}
        EventDelegate.Add(buttonCancel.onClick, Close);


		Open();
	}
}
