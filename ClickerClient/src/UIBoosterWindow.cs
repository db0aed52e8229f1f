using UnityEngine;

/// <summary>
/// Has no fields, and its Unity callbacks have empty bodies.
/// </summary>
public class UIBoosterWindow : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
