// Stand-in for NGUI: UIRoot, the top object of the user interface.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
