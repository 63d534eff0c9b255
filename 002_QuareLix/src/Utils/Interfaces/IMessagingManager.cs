/*
 * Starts email and SMS sending; subject and body default to empty strings.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface IMessagingManager
    {
        void SendEmail(string address, string subject = "");

        void SendSMS(string number, string body = "");
    }
}
