/*
 * Passes a phone number and a flag to start from the second step, which is false when omitted.
 */
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class RemindPasswordBundle : NavigationBundle
    {
        public string PhoneNumber { get; private set; }

        public bool StartFromSecondStep { get; private set; }

        public RemindPasswordBundle(string phoneNumber, bool startFromSecondStep = false)
        {
            PhoneNumber = phoneNumber;
            StartFromSecondStep = startFromSecondStep;
        }
    }
}
