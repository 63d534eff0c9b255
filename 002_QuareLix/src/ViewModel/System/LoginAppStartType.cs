/*
 * Holds one settable StartTime timestamp and has no other state or behaviour.
 */
using System;

namespace QuareLix.ViewModel.System
{
    public class LoginAppStartType
    {
        public DateTime StartTime { get; set; }
    }
}
