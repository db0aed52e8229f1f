/*
 * Confirms reloading a temporary booster: Show stores the booster item and opens the window, and
 * the gold button reloads that item and closes.
 */
using UnityEngine.UI;

public class UIReloadBoosterWindow : UIWindowSimple
{
    public Button buttonReloadForGold;
    public Button buttonReloadForAd;

    private TechnologiesController.TemporaryBoosterItem item;

    #region implemented abstract members of UIWindowBase

    protected override void OnStart()
    {
        base.OnStart();
        buttonReloadForGold.onClick.AddListener(OnButtonReloadForGold);
    }

    #endregion

    public void Show(TechnologiesController.TemporaryBoosterItem item)
    {
        this.item = item;
        Open();
    }

    protected override void OnCloseStart()
    {
        base.OnCloseStart();
        item = null;
    }

    /// <summary>
    /// Needs Show to have run since the last close, because OnCloseStart clears item.
    /// </summary>
    private void OnButtonReloadForGold()
    {
        item.ReloadForGold();
        Close();
    }
}
