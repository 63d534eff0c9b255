/*
 * Mobile page base that passes its constructor arguments straight to BaseContentPage and reads the
 * inherited view model as a BaseMainViewModel.
 */
using QuareLix.ViewModel;
using QuareLix.Model;
using Plugin.DeviceInfo.Abstractions;
using Plugin.Media.Abstractions;
using PCLStorage;
using Xamarin.Forms;
using FFImageLoading.Forms;
using SQLite;
using FFImageLoading.Transformations;

namespace QuareLix.View.Mob
{
    public class BaseMobContentPage : BaseContentPage
    {
        /// <summary>
        /// The as cast runs on each read and gives null, not an exception, when the view model is
        /// another type.
        /// </summary>
        private BaseMainViewModel _viewModelCasted => _viewModel as BaseMainViewModel;

        public BaseMobContentPage(object navigationInParams = null, bool backButtonOverride = false) : base(navigationInParams, backButtonOverride)
        {
        }
    }
}
