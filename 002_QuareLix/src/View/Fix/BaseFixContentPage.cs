/*
 * Base page for Fix views, passing navigation parameters and the back-button flag unchanged to
 * BaseContentPage.
 */
namespace QuareLix.View.Fix
{
    public class BaseFixContentPage : BaseContentPage
    {
        /// <summary>
        /// Null whenever _viewModel is not a BaseMainViewModel, because the as cast does not throw.
        /// </summary>
        QuareLix.ViewModel.BaseMainViewModel _viewModelCasted
        {
            get
            {
                return _viewModel as QuareLix.ViewModel.BaseMainViewModel;
            }
        }

        public BaseFixContentPage(object navigationInParams = null, bool backButtonOverride = false) : base(navigationInParams, backButtonOverride)
        {
        }
    }
}
