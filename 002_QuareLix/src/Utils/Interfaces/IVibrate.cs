/*
 * Abstract base for vibration, with a capability flag and a method that takes a duration in
 * milliseconds.
 */
namespace QuareLix.Utils.Interfaces
{
	public abstract class IVibrate
	{
		public bool CanVibrate { get; }

		public abstract void Vibration(long milliseconds = 500);
	}
}
