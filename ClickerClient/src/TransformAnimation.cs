/*
 * Each frame, optionally spins the object around its z axis at rotationSpeed degrees per second.
 * It can also set the object's scale from GameUtils.SinMinMax, passing scaleSpeed, scaleMin and
 * scaleMax.
 */
using UnityEngine;

public class TransformAnimation : MonoBehaviour
{
    public bool isRotate = false;
    public bool isScale = false;
    public float rotationSpeed = 10;
    public float scaleSpeed = 1f;
    public float scaleMin = 0.8f;
    public float scaleMax = 1.0f;

    void Update ()
    {
        if (isRotate)
            transform.Rotate(Vector3.forward, rotationSpeed * Time.deltaTime);

        if (isScale)
        {
            transform.localScale = Vector2.one * GameUtils.SinMinMax(scaleSpeed, 0.0f, scaleMin, scaleMax);
        }
	}
}
