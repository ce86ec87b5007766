namespace Agilent.RapidControl
{
	/// <summary>
	/// eFullSequenceDownload (1) and eNextSampleOverlap (2) are distinct bits and OR to 3.
	/// eNormalSequence is 0, so it cannot show in such a set.
	/// </summary>
	public enum ESequenceProcessModes 
	{
		eNormalSequence = 0,		// each device transitions through all device run states for each sample in the sequence
		eFullSequenceDownload,		// each device transitions through all device run states once before performing any submethod	
		eNextSampleOverlap			// each device transitions through all device run states for each sample, 
					                // the devices may overlap run states between samples to improve throughput,
		                            // no separate pre and post sequence device run states
	}
}
