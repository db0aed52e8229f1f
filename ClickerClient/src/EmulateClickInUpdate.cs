/*
 * Turns a held pointer into repeated main-button clicks by tracking press state from pointer
 * events.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EmulateClickInUpdate : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	bool isPressed = false;

	#region IPointerDownHandler implementation
	void IPointerDownHandler.OnPointerDown (PointerEventData eventData)
	{
		isPressed = true;
	}
	#endregion

	#region IPointerUpHandler implementation
	void IPointerUpHandler.OnPointerUp (PointerEventData eventData)
	{
		isPressed = false;
	}
	#endregion

	void Update(){
		// Fires once per frame while held, so at 60 fps a one-second hold gives 60 clicks.
		if (this.isPressed) {
			GameGUI.Instance.OnButtonMainClick ();
		}
	}
}
