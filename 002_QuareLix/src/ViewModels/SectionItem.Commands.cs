/*
 * SectionItem's open command, created lazily on the first read.
 */
using QuareLix.Services;
using System.Diagnostics;

namespace QuareLix.ViewModels
{
    /// <summary>
    /// SectionItem
    /// </summary>
    public partial class SectionItem : ChangeSetEntryExt
    {
        #region NAVIGATION

        private EntryStateCommand _OpenCommand;
        public EntryStateCommand OpenCommand
        {
            // Cached in _OpenCommand, so every read returns the same command; the debugger steps
            // over this getter.
            [DebuggerStepThrough]
            get => _OpenCommand ??
                (_OpenCommand = new EntryStateCommand(
					(o) => {
                    },
                    null));
        }

        #endregion
    }
}
