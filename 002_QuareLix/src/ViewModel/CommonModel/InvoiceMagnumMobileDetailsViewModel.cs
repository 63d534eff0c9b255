/*
 * View model for the invoices in one Magnum mobile billing month. Prepare takes the issue date
 * from an InvoiceDetailsBundle. OnAppearing sets the title and calls RefreshData, which builds a
 * cover-page request spanning that calendar month, optionally authorizes it, and sends it through
 * the API interface. ReloadData then reads the loaded cover pages and turns each invoice and
 * installment into a row. A back navigation re-renders the loaded data without a new request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
	public class InvoiceMagnumMobileDetailsViewModel : InvoicesDetailsWithMobileDataViewModel
	{
		#region Private fields

		private DateTime? _magnumInvoiceDate;
		private bool _isDisplayPlayOnlineBtnVisible;
		private bool _isDisplayBankTransferDataButtonVisible;

		#endregion

		#region Public properties

		public override bool DisplayPayOnlineBtn
		{
			get { return _isDisplayPlayOnlineBtnVisible; }
			set { SetProperty(ref _isDisplayPlayOnlineBtnVisible, value); }
		}

		public override bool HasEInvoice => false;

		public override bool DisplayMagnumDetailsFrame => false;

		public override bool DisplayBankTransferDataButton
		{
			get { return _isDisplayBankTransferDataButtonVisible; }
			set { SetProperty(ref _isDisplayBankTransferDataButtonVisible, value); }
		}

		#endregion

		#region Ctor

		public InvoiceMagnumMobileDetailsViewModel()
		{
			DisplayPayOnlineBtn = false;
			DisplayBankTransferDataButton = false;
			// The request list starts empty, so the first RefreshData builds the request and later
			// calls reuse it.
			cgf = new List<ApiBaseObject>();
		}

		#endregion

		#region View actions

		public override void Prepare(NavigationBundle bundle)
		{
			// Any other bundle type leaves the date unset, and then RefreshData and the rest of
			// OnAppearing do nothing.
			if (!(bundle is InvoiceDetailsBundle invoice))
			{
				return;
			}
			_magnumInvoiceDate = invoice.FixDetails.mIssueDate;
		}

		public override async Task RefreshData(string authInfo = null)
		{
			// Without a date, no request is made and the progress state is not turned on.
			if (!_magnumInvoiceDate.HasValue)
			{
				return;
			}
			var dt = _magnumInvoiceDate.Value;
			ChangeViewProgressState(true);
			var firstDay = new DateTime(dt.Year, dt.Month, 1);
			// Adding one month and subtracting one day gives the month's last day. For any day in
			// April, firstDay is the 1st and lastDay the 30th.
			var lastDay = firstDay.AddMonths(1).AddDays(-1);
			// Only one request is created, and later refreshes send that same object again.
			if (cgf.Count == 0)
			{
				cgf.Add(new GetCoverPages(CurrentUserProductId, firstDay, lastDay));
			}
			// Authorization info, when given, goes onto the single request before it is sent.
			if (authInfo != null && cgf.Count > 0)
			{
				cgf[0].Authorize(authInfo);
			}
			cgf = await _apiInterface.GetData(cgf);
			await ReloadData();
		}

		public override async Task ReloadData()
		{
			await Task.FromResult(false);
			GetCoverPages covers = _apiInterface.LoadData(ApiDataTypes.M_GET_COVER_PAGES) as GetCoverPages;
			// Rows are rebuilt only when the error code is 0 and cover pages exist. Otherwise
			// Invoices keeps its previous contents while ShowError receives the same result.
			if (covers != null && covers.ApiDataError.ErrorCode == 0 && covers.CoverPages != null)
			{

				var entries = new List<InvoiceDetailsEntry>();
				foreach (var coverpage in covers.CoverPages)
				{
					entries.AddRange(coverpage.mInvoices.Select(invoice =>
						CreateInvoiceEntry(invoice, coverpage.mDocumentDate)));
					// Each installment is paired with the plan whose id matches. With no match
					// FirstOrDefault gives null, and tapping that row then does nothing.
					entries.AddRange(coverpage.mInstalments.Select(instalment =>  CreateInstallmentEntry(instalment, covers.InstalmentsPlan.FirstOrDefault(v =>  v.mInstalmentPlanId == instalment.mInstalmentPlanId))));
				}
				// A new collection is assigned so the setter raises the change notification for
				// the list binding.
				Invoices = new ObservableCollection<InvoiceDetailsEntry>(entries);
			}
			ShowError(covers);
			ChangeViewProgressState(false);
			// IsContentVisible is computed, so it needs an explicit notification after the
			// progress state changes.
			OnPropertyChanged(nameof(IsContentVisible));
		}

		internal override async Task OnAppearing(object navigationInParams)
		{
			// Returning from the account-code tile only clears the flag and skips this
			// appearance's refresh once.
			if (IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;
				return;
			}

			await base.OnAppearing(navigationInParams);
			// On back navigation the rows are rebuilt from already loaded data, and the title and
			// request are not redone.
			if (IsBack)
			{
				await ReloadData();
				return;
			}

			if (!_magnumInvoiceDate.HasValue)
			{
				return;
			}
			DisplayTitleDate(_magnumInvoiceDate, WordingExtension.Value(Str.PageInvoiceMagnumMobileDetailsHeaderPattern));
			await RefreshData();
		}

		protected override bool CanDownloadInvoice(out string errorMessage)
		{
			errorMessage = "";
			return false;
		}

		protected override Task DownloadPdf()
		{
			return null;
		}
		#endregion

		#region Private methods

		private string CurrentUserProductId
		{
			get
			{
				var user = _userManager.ActiveUser;
				var product = LastUsedProduct;
				// A non-mobile user whose last used product is Magnum queries by the related
				// service id. Every other case uses the second API id.
				if (user.mUserType != DataModel.UserLayer.UserType.MOBILE && product.mIsMagnum)
				{
					return product.mMagnumRelatedServiceId;
				}
				return product.mSecondApiId;
			}
		}
		#endregion
	}
}
