using System;
using Xamarin.Forms;

namespace QuareLix.ViewModels
{
    public interface IMListing { }

    public class SearchConstraints
    {
        public SearchConstraints(bool isSearch, bool isPaged)
        {
        }
    }

    public class EntryStateCommand : Command
    {
        /// <summary>
        /// A null canExecute becomes always-true, so the command is enabled by default.
        /// </summary>
        public EntryStateCommand(Action<object> execute, Func<object, bool> canExecute)
            : base(execute, canExecute ?? (o => true))
        {
        }
    }
}
