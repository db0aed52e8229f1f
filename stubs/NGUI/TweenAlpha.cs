// Stand-in for NGUI: TweenAlpha, an alpha animation the code only holds a reference to.
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
}
