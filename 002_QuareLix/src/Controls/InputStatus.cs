/*
 * Visual or validation state of an input: default, disabled, passed validation or failed
 * validation.
 */
namespace QuareLix.Controls
{
    public enum InputStatus
    {
        Default,
        Disabled,
        ValidationPositive,
        ValidationNegative,
    }
}
