/*
 * SectionItem's link to its parent Section, plus an entry refresh that delegates to the base
 * overload.
 */
using System.Threading.Tasks;
using QuareLix.Services;
using System.Diagnostics;
using QuareLix.ViewModels.MainTab;

namespace QuareLix.ViewModels
{
    public partial class SectionItem
    {
        #region REFERENCES

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Section _parent;
        /// <summary>
        /// An explicit cast: a null _parent yields null, and a parent that does not implement
        /// ISectionPageModel throws InvalidCastException.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ISectionPageModel sectionPageModel => (ISectionPageModel)_parent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SearchConstraints _constraints;
        #endregion

        #region COMMANDS

        public override Task<bool> RefreshEntryAsync()
        {
            // Passes null as the id when Entry is null.
            return base.RefreshEntryAsync(Entry?.Id, true);
        }

        #endregion
    }
}
