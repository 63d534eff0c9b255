/*
 * Tells the splash page whether it follows a logout or the lock page; the lock-page flag defaults
 * to false.
 */
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class SplashBundle : NavigationBundle
    {
        public bool IsFromLogout { get; private set; }

        public bool IsFromLockPage { get; private set; }

        public SplashBundle(bool isFromLogout, bool isFromLockPage = false)
        {
            IsFromLogout = isFromLogout;
            IsFromLockPage = isFromLockPage;
        }
    }
}
