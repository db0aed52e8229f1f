/*
 * Shows the player's resources. Gold updates on the resources controller's onGoldChange event,
 * while carrots per second, rabbits and carrots per click are polled in Update.
 */
using UnityEngine;

/// <summary>
/// Ui-панель с информацией о ресурсах
/// </summary>
public class UIResorcesPanel : MonoBehaviour
{
    public UILabel labelCarrotPerSec;
    public UILabel labelRabbitsValue;
    public UILabel labelCarrotPerClick;
    public UILabel labelGold;
    private float updateTickTimer;

    // Use this for initialization
    void Start()
    {
        Root.Instance.resourcesController.onGoldChange += OnGoldChange;
        OnGoldChange();
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes the labels at most every 0.05 s, about 20 times a second, whatever the frame
        // rate.
        if (updateTickTimer > Time.time)
        { return; }

        updateTickTimer = Time.time + 0.05f;

        // The per-second figure adds the passive rate to the average from clicks.
        labelCarrotPerSec.text = (Root.Instance.resourcesController.currentCarrotValuePerSecond + Root.Instance.resourcesController.CarrotsForClickPerSecondAvg).ToStringExt(true);
        // Rabbits is truncated before formatting, so 12.9 shows as 12.
        labelRabbitsValue.text = System.Math.Truncate(Root.Instance.resourcesController.Rabbits).ToStringExt(true);
        labelCarrotPerClick.text = "+" + Root.Instance.resourcesController.currentCarrotValuePerClick.ToStringExt(true);
    }

    void OnGoldChange()
    {
        labelGold.text = Root.Instance.resourcesController.Gold.ToString();
    }
}
