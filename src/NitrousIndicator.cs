/// <summary>
/// The boost gauge, 0..100, that CloseCall fills.
/// </summary>
public class NitrousIndicator {

	public static int NitrousCount = 0;
}
