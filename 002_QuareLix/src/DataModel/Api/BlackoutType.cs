/*
 * Result type of CheckBlackOutState: no blackout, a blackout, or no internet connection.
 */
namespace QuareLix.DataModel.Api
{
    public enum BlackoutType
    {
        NoBlackout,
        IsBlackout,
        NoInternet
    }
}
