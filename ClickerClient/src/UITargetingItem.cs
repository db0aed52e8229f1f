using UnityEngine;

public class UITargetingItem : MonoBehaviour
{
    public Vector2 dimention; //отступ
    public Transform target; //привязка объекта к которому привязываемся
    public bool isUITarget = false;

    // Use this for initialization
    void Start()
    {
        // With no target the script is disabled and Update never runs.
        if (target == null)
        {
            enabled = false;
            return;
        }
    }

    // Update is called once per frame
    void Update ()
    {
        // Unity's null check is also true for a destroyed target, so losing it later disables the
        // script too.
        if (target == null)
        {
            enabled = false;
            return;
        }

        SetPosition();
    }


    //установить позицию
    public void SetPosition()
    {
        // isUITarget picks the conversion; dimention is added afterwards as an offset in UI space.
        transform.localPosition = (isUITarget ? GameUtils.FromWorldToUiPosition(target.position) : ScreenUtils.Instance.GetWorldToUiPosition(target.position)) + (Vector3)dimention;
    }
}
