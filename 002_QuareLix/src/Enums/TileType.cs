/*
 * Defines throbber sizes, including a Custom option, and the layout kinds a dashboard tile can
 * take.
 */
namespace QuareLix.Enums
{
    using System;

    public enum ThrobberType
    {
        Small,
        Medium,
        Large,
        Custom
    }

    /// <summary>
    /// Values are implicit: Progress is 0 and RechargeTemplate is 6.
    /// </summary>
    public enum TileType
    {
        Progress,
        ValueUpIconDown,
        ValueUpValueDown,
        BigIconWithTextAndValue,
        BigIconWithText,
        IconInTheMiddle,
        RechargeTemplate,
    }
}
