/*
 * Message carrying an account Code once that code is authorized.
 */
namespace QuareLix.Messages
{
    public class AccountCodeAuthorizedMessage
    {
        public string Code { get; set; }
    }
}
