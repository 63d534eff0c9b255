/*
 * Names biometric sensor kinds; None is value 0, so default(SensorType) yields it.
 */
namespace QuareLix.Messages
{
    public enum SensorType
    {
        None,
        Fingerprint,
        FaceID,
    }
}
