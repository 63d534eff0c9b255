/*
 * Selects which kind of code is in use, BLIK or PIN.
 */
namespace QuareLix.Controls
{
    public enum PinType
    {
        BLIK,
        PIN
    }
}
