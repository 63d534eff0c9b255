/*
 * Plain string holder for crash details such as platform, version, device, message and log.
 */
namespace QuareLix.Utils.Interfaces
{
	public class CrashModel
	{
		public string Platform { get; set; }
		public string Version { get; set; }
		public string Device { get; set; }
		public string DescriptionMessage { get; set; }
		public string CrashLog { get; set; }
	}
}
