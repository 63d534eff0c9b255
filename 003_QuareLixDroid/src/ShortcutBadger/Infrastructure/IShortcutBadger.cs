/*
 * Launcher badge contract: supported launcher names and setting a badge count.
 */
using System.Collections.Generic;

namespace QuareLix.Droid.ShortcutBadger.Infrastructure
{
    public interface IShortcutBadger
    {
        IEnumerable<string> SupportLaunchers { get; }
        void ExecuteBadge(int badgeCount);
    }
}
