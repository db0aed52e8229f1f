/*
 * Settings window whose behaviour comes entirely from UIAnimatedWindow.
 */
using UnityEngine;

public class UIMainSettingsWindow : UIAnimatedWindow {

	void Start () {
	
	}

	void Update () {
	
	}
}
