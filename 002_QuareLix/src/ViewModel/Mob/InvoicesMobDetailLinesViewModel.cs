/*
 * Drives a bill detail page in one of two modes, chosen by the bundle passed to Prepare. In
 * fixed-line mode everything shown comes from bundle data. In mobile mode the page sends a line
 * request and turns each returned line into a tile. RefreshData sends the request and hands the
 * responses to ReloadData, which builds the tiles. The PDF button asks for confirmation and then
 * takes the fixed or mobile download path; an account-code error makes SetAccountCode route the
 * next RefreshData call to retry the document request instead of reloading lines.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.DataModel.UserLayer;
using QuareLix.Helpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using Xamarin.Forms;

namespace QuareLix.ViewModel.Mob
{
	public class InvoicesMobDetailLinesViewModel : BaseViewModel
	{
		private ObservableCollection<LabeledValueItem> _mainTileElements = new ObservableCollection<LabeledValueItem>();
		private ObservableCollection<LabeledValueItem> _additionalValueEntries = new ObservableCollection<LabeledValueItem>();
		private ObservableCollection<ItemSecondTileInvoiceDetLines> _secondTileElements = new ObservableCollection<ItemSecondTileInvoiceDetLines>();
		private bool _isListEmpty;
		private bool _eInvoiceButtonIsEnabled;
	    private string _accentTileTitle = string.Empty;
		/// <summary>
		/// Set by SetAccountCode. Cleared by OnAppearing's account-code return or by the retry
		/// branch of RefreshData; while it is set, a RefreshData call with auth data retries the
		/// PDF document request.
		/// </summary>
		private bool _refreshFromAccountCodeFlow;
		/// <summary>
		/// Set once Prepare gets fixed-line details; the PDF confirmation uses it to choose
		/// DownloadPDFFix over DownloadPDF.
		/// </summary>
		private bool _isFix;
		/// <summary>
		/// Document date from the bundle, used for the mobile header and for the title of the
		/// opened PDF.
		/// </summary>
		private DateTime _currentDate;
		/// <summary>
		/// Document request kept between calls so a later call can authorize the same object; each
		/// response replaces it.
		/// </summary>
		private GetInvoicesDocuments _invoiceUrlInfo = null;
		private GetCoverPages.InvoiceDetail _coverInvoice = null;
		private InvoiceDetails _sourceInfo = null;

		public ObservableCollection<LabeledValueItem> MainTileElements
		{
			get
			{
				return _mainTileElements;
			}

			set
			{
				SetProperty(ref _mainTileElements, value);
			}
		}

		public ObservableCollection<LabeledValueItem> AdditionalValueEntries
		{
			get
			{
				return _additionalValueEntries;
			}

			set
			{
				SetProperty(ref _additionalValueEntries, value);
			}
		}

		public ObservableCollection<ItemSecondTileInvoiceDetLines> SecondTileElements
		{
			get
			{
				return _secondTileElements;
			}

			set
			{
				SetProperty(ref _secondTileElements, value);
			}
		}

		public bool IsListEmpty
		{
			get
			{
				return _isListEmpty;
			}

			set
			{
				SetProperty(ref _isListEmpty, value);
			}
		}

		public bool EInvoiceButtonIsEnabled
		{
			get
			{
				return _eInvoiceButtonIsEnabled;
			}
			set
			{
				// Calling ChangeCanExecute after storing the value makes the bound button query
				// the command predicate again, and that predicate reads this property.
				SetProperty(ref _eInvoiceButtonIsEnabled, value);
				(bShowEInvoiceCommand as Command)?.ChangeCanExecute();
			}
		}
		
		public string AccentTileTitle
		{
			get
			{
				return _accentTileTitle;
			}
			set
			{
				SetProperty(ref _accentTileTitle, value);
			}
		}

		public ICommand bShowEInvoiceCommand { get; protected set; }

		/// <summary>
		/// Starts with an empty request list so RefreshData builds the line request on first use;
		/// the button's CanExecute follows EInvoiceButtonIsEnabled.
		/// </summary>
		public InvoicesMobDetailLinesViewModel()
		{
			cgf = new List<ApiBaseObject>();
			_defaultPageTag = GlobalSettings.INVOICE_TAG;

			bShowEInvoiceCommand = new Command(async () =>
			{
				await DownloadPDFButtonClick();
			},
			() =>
			{
				return EInvoiceButtonIsEnabled;
			});
		}

		/// <summary>
		/// A bundle of another type leaves all earlier state as it was. When both mobile and fixed
		/// details are present, OnAppearing checks the fixed details first, so they take priority.
		/// </summary>
		public override void Prepare(Navigation.Bundle.NavigationBundle bundle)
		{
			InvoiceDetailsBundle invoiceBundle = bundle as InvoiceDetailsBundle;
			if (invoiceBundle == null)
			{
				return;
			}
			_coverInvoice = invoiceBundle.MobDetails;
			_currentDate = invoiceBundle.DocumentDate;
			_sourceInfo = invoiceBundle.FixDetails;

			if (_sourceInfo != null)
			{
				_isFix = true;
			}

		}

		internal override async Task OnAppearing(object navigationInParams)
		{
			await base.OnAppearing(navigationInParams);

			// Returning from the account-code tile skips any reload. Clearing both flags makes the
			// next appearance load normally and drops a pending document retry.
			if (IsFromAccountCodeTile)
			{
				IsFromAccountCodeTile = false;
				_refreshFromAccountCodeFlow = false;
				return;
			}

			// Fixed-line mode needs no request: everything shown comes from the bundle.
			// A missing issue date leaves the month out of the title.
			if (_sourceInfo != null)
			{
				UpdateUIFix();
				var date = _sourceInfo.mIssueDate;
				var titleDate = date?.ToString("MMMM yyyy", global::System.Globalization.CultureInfo.CurrentCulture).FirstLetterToUpper();
				AccentTileTitle = string.Format(
					WordingExtension.Value(Str.PageInvoiceMagnumMobileDetailsHeaderPattern), titleDate);
				return;
			}

			if (_coverInvoice == null)
			{
				return;
			}

			// The spinner and the disabled button stay until ReloadData or the retry branch of
			// RefreshData turns them back.
			ChangeViewProgressState(true);
			EInvoiceButtonIsEnabled = false;
			
			// Gives the month name and four-digit year in the current culture, with the first
			// letter upper-cased.
			string titleDateString = _currentDate.ToString("MMMM yyyy", global::System.Globalization.CultureInfo.CurrentCulture).FirstLetterToUpper();
            AccentTileTitle = string.Format(
			WordingExtension.Value(Str.PageInvoiceMagnumMobileDetailsHeaderPattern), titleDateString);

			var entrytemp = new ObservableCollection<LabeledValueItem> {
				new LabeledValueItem(WordingExtension.Value(Str.PageInvoiceDetailsLabelFullAmount), WordingExtension.Value(Str.MiscCurrency, _coverInvoice.mAmount))
			};
			MainTileElements = entrytemp;

			// Cleared before the request so tiles from a bill shown earlier do not stay on screen
			// while the new one loads.
			SecondTileElements = new ObservableCollection<ItemSecondTileInvoiceDetLines>();

			await RefreshData();
		}

		public override async Task RefreshData(string authInfo = null)
		{
			// Retry branch, reached after an account code is entered for a PDF download. It
			// resends the document request with the auth data instead of loading lines.
			if (_refreshFromAccountCodeFlow && authInfo != null)
            {
				_refreshFromAccountCodeFlow = false;
				ChangeViewProgressState(true);
				var invoiceUrlInfo = await DownloadInvoicesDocuments(authInfo);

				// Success needs a response, error code zero and a PDF link; DownloadPdf then acts
				// on the document status.
				if (invoiceUrlInfo != null && invoiceUrlInfo.ApiDataError.ErrorCode == 0 && invoiceUrlInfo.LinkToPdfInvoice != null)
				{
					await DownloadPdf(invoiceUrlInfo);
				}
				else
				{
					// Auth errors reopen the account-code question. The wrong-password text is
					// shown only for a bad code, and an empty message is shown when a code is only
					// required.
					if (invoiceUrlInfo != null && (invoiceUrlInfo.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED || invoiceUrlInfo.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE))
					{
						await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId, invoiceUrlInfo.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE ? WordingExtension.Value(Str.LoadErrorAccountCodeWrongPass) : string.Empty);
					}
					else
					{
						await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
					}
				}
				// Every outcome of the retry re-enables the button and hides the spinner before
				// returning.
				EInvoiceButtonIsEnabled = true;
				ChangeViewProgressState(false);
				return;
			}

			// The line request is built once; later refreshes resend the same object.
			if (cgf.Count == 0)
			{
				cgf.Add(new GetInvoiceLines(CurrentUserMsisdn, _coverInvoice.mId));
			}

			// Auth data is applied only to the first request, which is the line request built
			// above.
			if (authInfo != null && cgf.Any())
			{
				cgf[0].Authorize(authInfo);
			}

			// The list is replaced by the response objects, which ReloadData reads.
			cgf = await _apiInterface.GetData(cgf);

			await ReloadData();

		}

		public override async Task ReloadData()
		{
			// Awaiting an already completed task lets the rest of the method run synchronously.
			await Task.FromResult(false);
			// A fresh collection per reload; CreateItemSecondTile captures this instance and adds
			// lines to it.
			SecondTileElements = new ObservableCollection<ItemSecondTileInvoiceDetLines>();

			var invoiceLines = new List<InvoiceLine>();
			GetInvoiceLines errorSource = null;

			foreach (ApiBaseObject apiObject in cgf)
			{
				// Only invoice-line responses count. Their lines are kept even when the response
				// carries an error, so cached lines still show.
				if (apiObject.GetApiType() == ApiDataTypes.M_GET_INVOICE_LINES)
				{
					var apiReq = apiObject as GetInvoiceLines;
					invoiceLines.AddRange(apiReq.InvoiceLines);
					// A message is shown for auth-required, bad-code and blocked-account errors,
					// and for any other nonzero error that came with cached data. Other errors
					// show no message here.
					if (apiReq.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED || apiReq.ApiDataError.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE || apiReq.ApiDataError.ErrorCode == ApiErrorCodes.ACCOUNT_BLOCKED_MANY_AUTH_CODE || (apiReq.ApiDataError.ErrorCode != 0 && apiReq.ApiDataError.CachedData))
					{
						// If several responses match, the last one is the one reported.
						errorSource = apiReq;
					}
				}
			}
			if (errorSource != null)
			{
				ShowError(errorSource, false);
			}

			// This call is not awaited, so tiles for lines with a phone number are added after
			// their contact and avatar lookups finish.
			CreateItemSecondTile(invoiceLines);
			// The button stays disabled while the account-code tile is visible.
			EInvoiceButtonIsEnabled = !AccountCodeTileVisibility;
			OnPropertyChanged(nameof(MainTileElements));
			OnPropertyChanged(nameof(SecondTileElements));
			ChangeViewProgressState(false);
		}

		/// <summary>
		/// Fills the pay-amount tile and four label/value rows from the fixed-line details. A
		/// missing issue date gives a null date value, and a missing payment date gives an empty
		/// due-date text.
		/// </summary>
		private void UpdateUIFix()
		{
			if (_sourceInfo == null)
			{
				return;
			}

			MainTileElements = new ObservableCollection<LabeledValueItem>(new List<LabeledValueItem>
			{
				new LabeledValueItem(WordingExtension.Value(Str.PageInvoiceDetailsLabelPayAmount),
										WordingExtension.Value(Str.MiscCurrency, _sourceInfo.mGrossAmount)),

			});

			AdditionalValueEntries = new ObservableCollection<LabeledValueItem>(new List<LabeledValueItem>{
				CreateAdditionalValue(WordingExtension.Value(Str.PageInvoiceDetailsDocumentDateLabel), _sourceInfo.mIssueDate?.ToString("dd.MM.yyyy")),
				CreateAdditionalValue(WordingExtension.Value(Str.PageInvoiceDetailsDueDateLabel), GetDueDateString(_sourceInfo.mPaymentDate)),
				CreateAdditionalValue(WordingExtension.Value(Str.PageInvoiceDetailsLabelPaymentStatus),  _sourceInfo.mPaid ? WordingExtension.Value(Str.PageInvoiceDetailsPaymentStatusPaid) : WordingExtension.Value(Str.PageInvoiceDetailsPaymentStatusUnpaid)),
				CreateAdditionalValue(WordingExtension.Value(Str.PageInvoiceDetailsLabelDocumentNumber), _sourceInfo.mNumber),
			});

		}

		/// <summary>
		/// Appends a colon to the label, so "Label" becomes "Label:".
		/// </summary>
		private LabeledValueItem CreateAdditionalValue(string rawLabel, string value)
		{
			return new LabeledValueItem(rawLabel + ":", value);
		}

		/// <summary>
		/// A line with a phone number gets a contact-based title, its description as the tariff
		/// name, and an avatar. A line without a number uses its description as the title, or null
		/// when there is none.
		/// </summary>
		private async void CreateItemSecondTile(List<InvoiceLine> invoiceLines)
		{
			// Lines go to the collection this call was made for, not to one a later refresh put in
			// its place while this call awaited.
			var secondTileElements = SecondTileElements;
			if (invoiceLines != null)
			{
				foreach (var invoiceLine in invoiceLines)
				{
					ItemSecondTileInvoiceDetLines tileLineEntry;

					if (!string.IsNullOrEmpty(invoiceLine?.mMsisdn))
					{
						var userName = await GetContactName(invoiceLine.mMsisdn);
						tileLineEntry = new ItemSecondTileInvoiceDetLines(userName);
						if (invoiceLine.mDescription != null)
						{
							tileLineEntry.TariffPlanName = invoiceLine.mDescription;
						}
						tileLineEntry.UserAvatar = await DependencyService.Get<IPlatformUtils>().GetUserPictureAsync(invoiceLine.mMsisdn, false, true);
					}
					else
					{
						if (invoiceLine.mDescription != null)
						{
							tileLineEntry = new ItemSecondTileInvoiceDetLines(invoiceLine.mDescription);
						}
						else
						{
							tileLineEntry = new ItemSecondTileInvoiceDetLines(null);
						}
					}

					// Each amount row is added only when its value is non-null, and the PlnLabel
					// wording is added after the amount.
					if (invoiceLine.mSubscriptionAmount != null)
					{
						tileLineEntry.Entries.Add(new TileBase(
							WordingExtension.Value(Str.vIDPMSubscriptionAmount),
							invoiceLine.mSubscriptionAmount + " " + WordingExtension.Value(Str.PlnLabel), "")
						);
					}

					if (invoiceLine.mOverAmount != null)
					{
						tileLineEntry.Entries.Add(new TileBase(
							WordingExtension.Value(Str.vIDPMOverAmount),
							invoiceLine.mOverAmount + " " + WordingExtension.Value(Str.PlnLabel), "")
						);
					}

					if (invoiceLine.mGrossAmount != null)
					{
						tileLineEntry.Entries.Add(new TileBase(
							WordingExtension.Value(Str.vIDPMGrossAmount),
							invoiceLine.mGrossAmount + " " + WordingExtension.Value(Str.PlnLabel), "")
						);
					}

					secondTileElements.Add(tileLineEntry);
				}
			}
			// Set once the lines are added, so a bill with no lines sets it too.
			IsListEmpty = SecondTileElements == null || !SecondTileElements.Any();
		}

		/// <summary>
		/// Describes the due date as days left, today or days overdue, with the date itself in
		/// brackets; no date gives an empty string.
		/// </summary>
		private string GetDueDateString(DateTime? invoiceDueDate)
		{
			string dueDateString = string.Empty;

			if (invoiceDueDate.HasValue)
			{
				TimeSpan difference = (invoiceDueDate.Value - DateTime.Now);
				// The cast truncates toward zero. For example, 3.5 days ahead gives 3 with the
				// future pattern, 10 hours ahead or behind gives 0 and "today", and 1.5 days past
				// gives -1, shown as 1 with the past pattern.
				var differenceIntVal = (int)difference.TotalDays;

				if (differenceIntVal > 0)
				{
					dueDateString = StringHelper.LocalizeNumerals(differenceIntVal,
						WordingExtension.Value(Str.FuturePaymentDatePatternOne),
						WordingExtension.Value(Str.FuturePaymentDatePatternOther),
						WordingExtension.Value(Str.FuturePaymentDatePatternFew))
						+ " (" + invoiceDueDate.Value.ToString("dd.MM.yyyy") + ")";
				}
				else
				{
					if (differenceIntVal == 0)
					{
						dueDateString = WordingExtension.Value(Str.TodayPaymentDatePattern) + " (" + invoiceDueDate.Value.ToString("dd.MM.yyyy") + ")";
					}
					else
					{
						dueDateString = StringHelper.LocalizeNumerals(Math.Abs(differenceIntVal),
							WordingExtension.Value(Str.PastPaymentDatePatternOne),
							WordingExtension.Value(Str.PastPaymentDatePatternOther),
							WordingExtension.Value(Str.PastPaymentDatePatternFew))
							+ " (" + invoiceDueDate.Value.ToString("dd.MM.yyyy") + ")";
					}
				}
			}
			return dueDateString;
		}

		/// <summary>
		/// The flag is set before the base call so that a RefreshData call carrying the code takes
		/// the document-retry branch.
		/// </summary>
		public override Task SetAccountCode(string code)
		{
			_refreshFromAccountCodeFlow = true;
			return base.SetAccountCode(code);
		}

		/// <summary>
		/// The button is disabled while the confirmation dialog is open. Continue is passed to the
		/// dialog as its confirm action.
		/// </summary>
		public async Task DownloadPDFButtonClick()
		{
			EInvoiceButtonIsEnabled = false;

			await DisplayAlertTwoButtons(WordingExtension.Value(Str.InvoiceMobDocumentStart), WordingExtension.Value(Str.Yes), WordingExtension.Value(Str.CANCEL), Continue);
			
			// Chooses the download path by mode: fixed-line details go through GetInvoiceFile, and
			// mobile bills go through the documents request.
			async void Continue()
			{
				if (_isFix)
				{
					DownloadPDFFix();

				}
				else
				{
					await DownloadPDF();
				}
			}

			EInvoiceButtonIsEnabled = true;
			_analyticsService.TrackAction("Click", "Faktury", "faktury szczegóły FV pdf");
		}

		/// <summary>
		/// Sends no auth data, so a cached request is resent unchanged. An auth error opens the
		/// account-code question, and after a code is entered the retry branch of RefreshData sends
		/// the request again.
		/// </summary>
		public async Task DownloadPDF()
		{
			EInvoiceButtonIsEnabled = false;
			ChangeViewProgressState(true);

			var invoiceUrlInfo = await DownloadInvoicesDocuments();

			if (invoiceUrlInfo != null && invoiceUrlInfo.ApiDataError.ErrorCode == 0 && invoiceUrlInfo.LinkToPdfInvoice != null)
			{
				await DownloadPdf(invoiceUrlInfo);
			}
			else
			{
				if (invoiceUrlInfo != null && (invoiceUrlInfo.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED || invoiceUrlInfo.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE))
				{
					await ShowAccountCodeQuestion(true, LastUsedProduct.mSecondApiId,
						invoiceUrlInfo.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE
							? WordingExtension.Value(Str.LoadErrorAccountCodeWrongPass)
							: string.Empty);
				}
				else
				{
					await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
				}
				EInvoiceButtonIsEnabled = true;
				ChangeViewProgressState(false);
				return;
			}
			EInvoiceButtonIsEnabled = true;
			ChangeViewProgressState(false);
		}

		/// <summary>
		/// Builds the file request from the fixed invoice's id and type. A missing response or a
		/// failure to open the file shows the generic error.
		/// </summary>
		public async Task DownloadPDFFix()
        {
			EInvoiceButtonIsEnabled = false;
			ChangeViewProgressState(true);

			var invoiceUrlRequest = new GetInvoiceFile(_sourceInfo.mId, _sourceInfo.mType);
			var data = await _apiInterface.GetData(invoiceUrlRequest) as GetInvoiceFile;

			// Without a format provider, the current culture names the month.
			var titleDate = (_sourceInfo.mIssueDate?.ToString("MMMM yyyy")).FirstLetterToUpper();

			if (data == null || !await _apiInterface.OpenFixInvoicePdfFile(data.mUrl, titleDate))
			{
				await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
			}
			EInvoiceButtonIsEnabled = true;
			ChangeViewProgressState(false);
			_analyticsService.TrackAction("Click", "Faktury", "faktury pojedyńcza PDF");
		}

		/// <summary>
		/// A ready document is opened with the month title. An in-progress or unavailable document
		/// gets its own message, and any other status shows the generic error.
		/// </summary>
		private async Task DownloadPdf(GetInvoicesDocuments invoiceUrlInfo)
		{
			switch (invoiceUrlInfo.InvoiceDocumentStatus)
			{
				case invoicesDocumentsRequestInvoiceDocument.ready:
					if (!await _apiInterface.OpenRemotePdfFile(invoiceUrlInfo.LinkToPdfInvoice, _currentDate.ToString("MMMM yyyy").FirstLetterToUpper(), true))
					{
						await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
					}
					break;
				case invoicesDocumentsRequestInvoiceDocument.inprogress:
					await DisplayAlert(WordingExtension.Value(Str.InvoiceMobDocumentInprogress), string.Empty, WordingExtension.Value(Str.OK));
					break;

				case invoicesDocumentsRequestInvoiceDocument.unavailable:
					await DisplayAlert(WordingExtension.Value(Str.InvoiceMobDocumentUnavailable), string.Empty, WordingExtension.Value(Str.OK));
					break;
				default:
					await DisplayAlert(WordingExtension.Value(Str.UnknowError), string.Empty, WordingExtension.Value(Str.OK));
					break;

			}
		}
		/// <summary>
		/// The first call builds the request. Later calls reuse it and authorize it only when auth
		/// data is given. If the response is not a GetInvoicesDocuments, the field becomes null and
		/// the next call builds a new request.
		/// </summary>
		private async Task<GetInvoicesDocuments> DownloadInvoicesDocuments(string authInfo = null)
		{
			if (_invoiceUrlInfo == null)
			{
				_invoiceUrlInfo = new GetInvoicesDocuments(CurrentUserMsisdn,
				_coverInvoice.mId, _coverInvoice.mDocumentType);
			}
			else
			{
				if (authInfo != null)
				{ 
					_invoiceUrlInfo.Authorize(authInfo);
                }
			}

            var data = await _apiInterface.GetData(_invoiceUrlInfo);
			_invoiceUrlInfo = data as GetInvoicesDocuments;
			return _invoiceUrlInfo;
		}

		/// <summary>
		/// A non-empty display name that differs from the number gives the name and the number on
		/// two lines. Otherwise the bare number is returned.
		/// </summary>
		private async Task<string> GetContactName(string number)
		{
			var contact = await DependencyService.Get<IContactManager>().GetContactNameByPhone(number);
			if (!string.IsNullOrEmpty(contact?.DisplayName) && !number.Equals(contact.DisplayName))
				return $"{contact.DisplayName}{Environment.NewLine}{number}";
			return number;
		}
		/// <summary>
		/// Magnum fixed-line users are identified by the related service id of their last used
		/// product; all other users use its second API id.
		/// </summary>
		private string CurrentUserMsisdn
		{
			get
			{
				User activeUser = _userManager.ActiveUser;
				UserProduct lastUsedProductId = LastUsedProduct;
				if (activeUser.mIsMagnum && activeUser.mUserType == UserType.FIX)
				{
					return lastUsedProductId.mMagnumRelatedServiceId;
				}
				return lastUsedProductId.mSecondApiId;
			}
		}
	}
}
