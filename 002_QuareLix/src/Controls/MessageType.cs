/*
 * Severity of a shown message, from None through Info and Warning to Error.
 */
namespace QuareLix.Controls
{
    public enum MessageType
    {
        None,
        Info,
        Warning,
        Error
    }
}
