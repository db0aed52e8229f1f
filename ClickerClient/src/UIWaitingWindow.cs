/// <summary>
/// A simple window with no behaviour beyond UIWindowSimple.
/// </summary>
public class UIWaitingWindow : UIWindowSimple
{

}
