/*
 * Empty marker message whose type alone signals a theme change.
 */
namespace QuareLix.Messages
{
    public class ThemeChangedMessage { }
}
