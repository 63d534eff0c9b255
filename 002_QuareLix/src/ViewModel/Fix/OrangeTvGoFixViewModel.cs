/*
 * Shows the user's service id and service code for one product and lets each be copied to the
 * clipboard. Prepare stores the product id from a DataBundle<string>. On appearing, RefreshData
 * turns on progress and ReloadData sends a GetServiceAttributes request for the current account id
 * and that product. When the error code is zero or the data is cached, HandleSuccesRequest shows
 * the page and fills in the values. Otherwise progress is hidden and the error is shown. Each copy
 * command sends its value and confirmation text to CopyToClipboard.
 */
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using PCLStorage;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Fix
{
    public class OrangeTvGoFixViewModel : BaseViewModel
    {
        private string _productId;
        private string _serviceIdUser;
        private string _serviceCodeUser;
        private bool _pageVisiblity;
        private bool _serviceNoCodeUserVisible;
        private bool _serviceNoIdUserVisible;

        public ICommand CopyIdCommand { get; protected set; }
        public ICommand CopyCodeCommand { get; protected set; }


        public string ServiceIdUser
        {
            get { return _serviceIdUser; }
            set { SetProperty(ref _serviceIdUser, value); }
        }

        public string ServiceCodeUser
        {
            get { return _serviceCodeUser; }
            set { SetProperty(ref _serviceCodeUser, value); }
        }

        public bool PageVisiblity
        {
            get { return _pageVisiblity; }
            set { SetProperty(ref _pageVisiblity, value); }
        }

        /// <summary>
        /// Starts true, so the id area stays visible until a result without an id switches it to
        /// the no-id message.
        /// </summary>
        private bool _serviceCodeUserVisible = true;
        public bool ServiceCodeUserVisible
        {
            get { return _serviceCodeUserVisible; }
            set { SetProperty(ref _serviceCodeUserVisible, value); }
        }

        private bool _serviceIdUserVisible = true;
        public bool ServiceIdUserVisible
        {
            get { return _serviceIdUserVisible; }
            set { SetProperty(ref _serviceIdUserVisible, value); }
        }

        public bool ServiceNoIdUserVisible
        {
            get { return _serviceNoIdUserVisible; }
            set { SetProperty(ref _serviceNoIdUserVisible, value); }
        }

        public bool ServiceNoCodeUserVisible
        {
            get { return _serviceNoCodeUserVisible; }
            set { SetProperty(ref _serviceNoCodeUserVisible, value); }
        }

        public enum ServiceUserType
        {
            ID,
            CODE
        }

        public OrangeTvGoFixViewModel()
        {
            // Each command reads the current bound value when it runs, so it copies whatever the
            // last reload set.
            CopyIdCommand = new Command(() => CopyToClipboard(ServiceIdUser, WordingExtension.Value(Str.TvGoIdServiceCopy), OrangeTvGoFixViewModel.ServiceUserType.ID));
            CopyCodeCommand = new Command(() => CopyToClipboard(ServiceCodeUser, WordingExtension.Value(Str.TvGoCodeCopy), OrangeTvGoFixViewModel.ServiceUserType.CODE));
        }

        public override void Prepare(NavigationBundle bundle)
        {
            var b = bundle as DataBundle<string>;
            // Any other bundle type returns early and leaves _productId unchanged.
            if (null == b)
            {
                return;
            }

            _productId = b.Data;
        }


        public void CopyToClipboard(string textToCopy, string textToShow, OrangeTvGoFixViewModel.ServiceUserType serviceUserType = ServiceUserType.ID)
        {
            // The confirmation snackbar appears only when the platform copy reports success.
            if (DependencyService.Get<IPlatformUtils>().CopyToClipboard(textToCopy))
                ShowSnackBar(textToShow, null, null, 4000);

        }

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            await RefreshData();
        }

        public override async Task RefreshData(string authInfo = null)
        {
            // wljącz progress
            ChangeViewProgressState(true);

            await ReloadData();
        }

        public override async Task ReloadData()
        {
            // Built anew on every reload, with the request as the only element, which is why the
            // result is read from index 0.
            var cgf = new global::System.Collections.Generic.List<ApiBaseObject>
                {
                    new GetServiceAttributes(CurrentUserAccId, _productId)
                };

            cgf = await _apiInterface.GetData(cgf);

            // Cached data counts as success even when the error code is non-zero.
            if (cgf != null && (cgf[0].ApiDataError.ErrorCode == 0 || cgf[0].ApiDataError.CachedData == true))
                HandleSuccesRequest((GetServiceAttributes)cgf[0]);
            else
            {
                ChangeViewProgressState(false);
                ShowError(cgf[0], false);
            }
        }

        /// <summary>
        /// Account id for the request: a Magnum user whose type is MOBILE uses mMagnumReleatedFix,
        /// and every other user uses the main API id of their first product.
        /// </summary>
        private string CurrentUserAccId
        {
            get
            {
                User user = _userManager.ActiveUser;

                // jeśli aktywaty jest użytkownik MAGNUM a wybrał produkt MOBILE TO KORZYSTAJ Z REALTEDID
                if (user.mIsMagnum && user.mUserType == UserType.MOBILE)
                {
                    return user.mMagnumReleatedFix;
                }
                else
                {
                    return user.mProductsList[0].mMainApiId;
                }
            }
        }


        private void HandleSuccesRequest(GetServiceAttributes getServiceAttributes)
        {
            // Sets ProgressVisibility directly; the error branch uses ChangeViewProgressState
            // instead.
            ProgressVisibility = false;
            PageVisiblity = true;
            // With a null id, ServiceIdUser keeps its old value and the view switches to the no-id
            // message.
            if (getServiceAttributes.getOrangeTvGoId() != null)
                ServiceIdUser = getServiceAttributes.getOrangeTvGoId();
            else
            {
                ServiceNoIdUserVisible = true;
                ServiceIdUserVisible = false;
            }

            // Works the same way as the id check, using the code and its own pair of visibility
            // flags.
            if (getServiceAttributes.getOrangeTvGoCode() != null)
                ServiceCodeUser = getServiceAttributes.getOrangeTvGoCode();
            else
            {
                ServiceNoCodeUserVisible = true;
                ServiceCodeUserVisible = false;
            }

        }

    }
}
