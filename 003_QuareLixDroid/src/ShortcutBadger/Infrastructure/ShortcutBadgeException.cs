/*
 * Exception subclass that only passes its message to the base Exception.
 */
using System;

namespace QuareLix.Droid.ShortcutBadger.Infrastructure
{
    public class ShortcutBadgeException : Exception
    {
        public ShortcutBadgeException(String message) : base(message)
        {
        }
    }
}
