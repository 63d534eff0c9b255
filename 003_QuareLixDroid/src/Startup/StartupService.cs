namespace QuareLix.ViewModels.Services
{
    /// <summary>
    /// Run by the platform start once its service locator is in place. The app's own start (Ioc,
    /// theme, locale, splash) has already run in App(), so it only records that startup happened.
    /// </summary>
    public class StartupService : IStartupService
    {
        public static StartupService Instance { get; } = new StartupService();

        public bool IsStarted { get; private set; }

        public void Startup()
        {
            IsStarted = true;
        }
    }
}
