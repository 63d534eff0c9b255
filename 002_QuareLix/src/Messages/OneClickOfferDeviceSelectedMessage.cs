/*
 * Message passing the Parameters string chosen for a one-click offer device.
 */
namespace QuareLix.Messages
{
    public class OneClickOfferDeviceSelectedMessage
    {
        public string Parameters { get; set; }
    }
}
