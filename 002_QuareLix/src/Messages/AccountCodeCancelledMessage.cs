/*
 * Empty marker message whose type alone signals that an account code was cancelled.
 */
namespace QuareLix.Messages
{
    public class AccountCodeCancelledMessage
    {
    }
}
