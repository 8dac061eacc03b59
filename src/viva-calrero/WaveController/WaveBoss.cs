public class WaveBoss : Wave {
	
}
