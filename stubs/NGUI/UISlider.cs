// Stand-in for NGUI: UISlider, a progress bar with a thumb.
public class UISlider : UIProgressBar
{
}
