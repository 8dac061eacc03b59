/// <summary>
/// Adds no members, so it behaves exactly like Wave, differing only in type.
/// </summary>
public class WaveBoss : Wave {
	
}
