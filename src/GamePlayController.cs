/// <summary>
/// The current run's figures, read by GameOverPanelScript.
/// </summary>
public class GamePlayController {

	public static int collectedCoinsCounts = 0;
	public static float distanceTravelled = 0;
}
