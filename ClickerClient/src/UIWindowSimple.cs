/// <summary>
/// Opens and closes without animation, finishing each transition as it starts.
/// </summary>
public class UIWindowSimple : UIWindowBase
{

	protected override void OnOpenStart()
	{
		base.OnOpenStart();
		gameObject.SetActive(true);
		OnOpenEnd();
	}

	protected override void OnCloseStart()
	{
		base.OnCloseStart();
		OnCloseEnd();
	}
}
