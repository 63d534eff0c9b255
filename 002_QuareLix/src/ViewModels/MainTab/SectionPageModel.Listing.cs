/*
 * Listing adapter for SectionPageModel: it holds the parent and turns listing calls into parent
 * refreshes.
 */
using System.Threading;
using System.Threading.Tasks;

namespace QuareLix.ViewModels.MainTab
{
    #region INTERFACES

    public interface IMListingExt : IMListing
    {}

    #endregion

    public class SectionPageModelListing : IMListingExt
    {
		private SectionPageModel _parent;
        private SearchConstraints _constraints;
        /// <summary>
        /// Built on first read, then reused.
        /// </summary>
        private SearchConstraints constraints => _constraints ?? (_constraints = new SearchConstraints(false, true));

        public SectionPageModelListing(SectionPageModel parent)
        {
            _parent = parent;
        }

        public Task<bool> RefreshAsync(CancellationTokenSource cts = null)
        {
            // Marks the data empty, then reloads from index 0 with an empty term.
            _parent.Info.DataState = EntryDataState.Empty;
            return _parent.RefreshAsync(0L, string.Empty, cts);
        }

        public Task<bool> LoadMoreAsync(CancellationTokenSource cts = null)
        {
            var info = _parent.Info;
            // Error, Empty or None trigger a full refresh; any other state finishes at once with
            // true.
            switch (info.DataState)
            {
                case EntryDataState.Error:
                case EntryDataState.Empty:
				case EntryDataState.None:
                return RefreshAsync(cts);
            }
            return Task.FromResult(true);
        }
    }
}
