/*
 * Opens the mutation window from the mutation button and keeps the new-mutation badge matched to
 * the technologies controller's availability flag. Start subscribes to the controller's events and
 * refreshes once at once, and OnDestroy unsubscribes.
 */
using UnityEngine;

public class UIMutationPanel : MonoBehaviour
{
    public UIWidget buttonMutation;
    public UIWidget iconNewMutationAvailable;

    private float rabbitsTotalTimer;
    private float timerCheck;

	// Use this for initialization
	void Start () {

        EventDelegate.Add(buttonMutation.gameObject.AddComponent<UIEventTrigger>().onClick, OnMutationButtonClick);

        Root.Instance.technologiesController.onMutationUpgrade += OnMutationUpgrade;
        Root.Instance.technologiesController.onNewMutationLevelAvailable += OnNewMutationAvailableChange;
        OnNewMutationAvailableChange();
        OnMutationUpgrade();
    }

    private void OnMutationButtonClick()
    {
        GameGUI.Instance.mutationWindow.Open();    
    }

    private void OnMutationUpgrade()
    {
            
    }
    
    private void OnNewMutationAvailableChange()
    {
        // The badge is active exactly when IsNewMutationAvailable is true at the time of the
        // event.
        NGUITools.SetActive(iconNewMutationAvailable.gameObject, Root.Instance.technologiesController.IsNewMutationAvailable);
    }

    private void OnDestroy()
    {
        Root.Instance.technologiesController.onMutationUpgrade -= OnMutationUpgrade;
        Root.Instance.technologiesController.onNewMutationLevelAvailable -= OnNewMutationAvailableChange;
    }
}
