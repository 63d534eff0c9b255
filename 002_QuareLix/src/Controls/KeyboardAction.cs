/*
 * Which action key a keyboard shows: Done, Next or Go.
 */
namespace QuareLix.Controls
{
    public enum KeyboardAction
    {
        Done,
        Next,
        Go
    }
}
