/*
 * Message whose only payload is the SensorType passed to its constructor.
 */
namespace QuareLix.Messages
{
    public class PinBeforeSensorSettedMessage
    {
        public SensorType SensorType;

        public PinBeforeSensorSettedMessage(SensorType sensorType)
        {
            SensorType = sensorType;
        }
    }
}
