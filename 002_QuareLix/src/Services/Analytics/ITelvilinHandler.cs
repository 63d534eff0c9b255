namespace QuareLix.Services.Analytics
{
    /// <summary>
    /// The analytics handler of the Telvilin SDK; AnalyticsService sends it the events only it gets.
    /// </summary>
    public interface ITelvilinHandler : IAnalyticsHandler
    {
    }
}
