/// <summary>
/// A static obstacle of the mini-game. The controller's collision pass ends the run on it.
/// </summary>
public class MiniGameBarrier : MiniGameItemBase
{
}
