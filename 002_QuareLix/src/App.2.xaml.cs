using QuareLix.Core;
using QuareLix.Core.DI;
using QuareLix.Core.Interfaces;
using QuareLix.Core.Model;
using QuareLix.Core.Repositories;
using QuareLix.Services;
using QuareLix.Services.Navigation;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix
{
    public partial class App : Application
    {
        /// <summary>
        /// Interval between periodic user-session checks; the value is sixty seconds, shared by all
        /// App instances.
        /// </summary>
        private static TimeSpan _periodSlotSessionCheck = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Shared lock object used to guard session handling across the app's lifecycle.
        /// </summary>
        private static object _lockObjectForSession = new object();
    }
}
