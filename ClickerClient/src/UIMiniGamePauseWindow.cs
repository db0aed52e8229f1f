/*
 * Pause window component whose Start and Update are both empty.
 */
using UnityEngine;

public class UIMiniGamePauseWindow : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
}
