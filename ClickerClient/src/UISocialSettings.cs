/// <summary>
/// Animated window that adds no fields or behavior to UIAnimatedWindow.
/// </summary>
public class UISocialSettings : UIAnimatedWindow
{

}
