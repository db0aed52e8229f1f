/*
 * Adds a bubblePrefab copy as this object's child and starts it at the target with the given text
 * and type.
 */
using UnityEngine;

public class UIBubbleSpawner : MonoBehaviour
{
	public GameObject bubblePrefab;

	public UIBubbleItem ShowBubble(string text, Transform target, UIBubbleItem.BubbleType type = UIBubbleItem.BubbleType.technology)
	{
		UIBubbleItem bubble = NGUITools.AddChild(gameObject, bubblePrefab).GetComponent<UIBubbleItem>();
		bubble.Show(text, target, type);
		return bubble;
	}
}
