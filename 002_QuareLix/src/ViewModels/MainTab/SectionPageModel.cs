/*
 * Section page view model and its contract: a PageInfo created together with the model, and a
 * listing adapter built lazily around the model.
 */
using System.Threading;
using System.Threading.Tasks;
using QuareLix.Services;

namespace QuareLix.ViewModels.MainTab
{
    public interface ISectionPageModel
    {
        Task<bool> RefreshAsync(long? index, string term, CancellationTokenSource cts = null);
        IMListingExt Listing { get; }
        PageInfo Info { get; }
    }

    public partial class SectionPageModel : BaseViewModel, ISectionPageModel
	{
        private IMListingExt _listing;
        /// <summary>
        /// Created on first read with this model as its parent, so all reads share one adapter.
        /// </summary>
        public IMListingExt Listing => _listing ?? (_listing = new SectionPageModelListing(this));
        public PageInfo Info { get; } = new PageInfo();

        #region DATA
        
        public virtual Task<bool> RefreshAsync(long? index, string term, CancellationTokenSource cts = null)
        {
            var result = new TaskCompletionSource<bool>();

			return result.Task;
        }

        #endregion


    }
}
