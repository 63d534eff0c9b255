/*
 * Shows a recharge account info screen whose header, content, button visibility and product all
 * come from the navigation bundle. Prepare copies them out of a RechargeUserAccountBundle. The
 * service-details command later hands the stored product to the details page. The constructor
 * gives the base class an empty request list and turns the progress indicator off, so the screen
 * shows only what it was navigated with.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using QuareLix.DataModel;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Utils;
using QuareLix.View.Mob.Services;
using QuareLix.ViewModel.Mob;


namespace QuareLix.ViewModel.Mob
{
	public class RechargeUserAccountInfoMobViewModel : BaseViewModel
	{
		private DataModel.Api.ApiAppObjects.Mob.GetProductData.Product _product;
		private string mHeader;
		private string mContent;
		private bool mIsBtnVisible;

		public string bHeader
		{
			get => mHeader;
		    set => SetProperty(ref mHeader, value);
		}


		public string bContent
		{
			get => mContent;
		    set => SetProperty(ref mContent, value);
		}


		public bool bIsBtnVisible
		{
			get => mIsBtnVisible;
		    set => SetProperty(ref mIsBtnVisible, value);
		}

	    public ICommand bShowServiceDetailsCommand { get; }

		public RechargeUserAccountInfoMobViewModel()
		{
		    cgf = new List<ApiBaseObject>();
		    ChangeViewProgressState(false);

		    bShowServiceDetailsCommand = new Command(async () =>
		    {
		        // _product is whatever Prepare stored, and stays null if Prepare never received a
		        // matching bundle.
		        await NavigationService.NavigateAsync<ServiceDetailsPageMob>(new ProductBundle(_product), false);
		    });
		}

		public override void Prepare(NavigationBundle bundle)
		{
		    // A null bundle or one of another type fails the pattern test and is ignored, so the
		    // properties keep their current values.
		    if (!(bundle is RechargeUserAccountBundle b)) return;
		    bHeader = b.Header;
		    bContent = b.Content;
		    bIsBtnVisible = b.CanDisplayServiceButton;
            _product = b.Product;
		}

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);
			// The flag is only cleared here; this screen does no refresh in either case.
			if (IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;
			}
		}
	}
}
