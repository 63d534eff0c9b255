/*
 * Passes an MSISDN account code and a message to the target page; the code is fixed after
 * construction, while Message can still be replaced.
 */
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Messages;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class AccountCodeBundle : NavigationBundle
    {
        public string MsisdnAccountCode { get; private set; }

        public string Message { get; set; }

        public AccountCodeBundle(string msisdnAccountCode, string message)
        {
            MsisdnAccountCode = msisdnAccountCode;
            Message = message;
        }
    }
}
