/*
 * Abstract base for invoice detail screens. It holds bindable lists of labeled values and invoice
 * rows, a cover page title, and the bank-transfer and PDF-download commands. Subclasses supply the
 * visibility flags, the download check and the download action. The PDF flow disables its own
 * command, asks CanDownloadInvoice, and then either asks for confirmation before DownloadPdf or
 * shows the returned error text. Helpers format due dates relative to now, build the title from a
 * month and year, and navigate to invoice-line or installment pages with bundles.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;
using QuareLix.Helpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils;
using QuareLix.View.Mob;
using Xamarin.Forms;

#endregion

namespace QuareLix.ViewModel.CommonModel
{
	public abstract class InvoiceDetailsCommonViewModel : BaseViewModel
	{
		#region Private fields

		private ObservableCollection<LabeledValueItem> _valueEntries = new ObservableCollection<LabeledValueItem>();
		private ObservableCollection<LabeledValueItem> _additionalValueEntries = new ObservableCollection<LabeledValueItem>();
		private ObservableCollection<InvoiceDetailsEntry> _invoices = new ObservableCollection<InvoiceDetailsEntry>();
		private string _coverpageTitle;
		private bool _isDownloadPdfEnabled;

		#endregion

		#region Public properties

		public bool IsContentVisible
		{
			// This is computed, not stored, so whoever changes progress, error or tile state must
			// raise OnPropertyChanged(nameof(IsContentVisible)) for bindings to update.
			get { return !ProgressVisibility && !ErrorVisibility && !AutoLogAccountTileVisibility; }
		}

		public ObservableCollection<LabeledValueItem> ValueEntries
		{
			get { return _valueEntries; }
			set { SetProperty(ref _valueEntries, value); }
		}

		public ObservableCollection<LabeledValueItem> AdditionalValueEntries
		{
			get { return _additionalValueEntries; }
			set { SetProperty(ref _additionalValueEntries, value); }
		}

		public ObservableCollection<InvoiceDetailsEntry> Invoices
		{
			get { return _invoices; }
			set { SetProperty(ref _invoices, value); }
		}

		public string CoverpageTitle
		{
			get { return _coverpageTitle; }
			set { SetProperty(ref _coverpageTitle, value); }
		}

		public abstract bool DisplayPayOnlineBtn { get; set; }
		public abstract bool HasEInvoice { get; }	
		public abstract bool DisplayMagnumDetailsFrame { get; }
		public abstract bool DisplayBankTransferDataButton { get; set; }

		public bool IsDownloadPdfEnabled
		{
			get { return _isDownloadPdfEnabled; }
			set
			{
				// ChangeCanExecute makes the bound button re-run the CanExecute predicate given in
				// the constructor, so the button's enabled state follows this flag.
				SetProperty(ref _isDownloadPdfEnabled, value);
				(DownloadPdfCommand as Command)?.ChangeCanExecute();
			}
		}

		#endregion

		#region Commands

		public ICommand BankTransferCommand { get; protected set; }

		public ICommand DownloadPdfCommand { get; protected set; }

		public ICommand MagnumMobileDetailsCommand { get; protected set; }

		#endregion

		#region Ctor

		protected InvoiceDetailsCommonViewModel()
		{
			BankTransferCommand = new Command(async () => await ShowBankTransferInfo());
			// Execution is gated by IsDownloadPdfEnabled, which starts false because its field has
			// the default value, so a subclass must set it true before the button can be used.
			DownloadPdfCommand = new Command(async () => await DownloadPDFButtonClick(), () => IsDownloadPdfEnabled);
		}

		#endregion

		#region View actions

		public async Task ShowBankTransferInfo()
		{
			_analyticsService.TrackAction("Click", "Faktury", "faktury pojedyńcza dane");
			await NavigationService.NavigateAsync<InvoiceBankTransferInfoPageMobile>();
		}

		public async Task DownloadPDFButtonClick()
		{
			// The command is disabled for the whole flow, so repeated taps cannot open a second
			// dialog while one is pending.
			IsDownloadPdfEnabled = false;
			string errorMessage;
			if (CanDownloadInvoice(out errorMessage))
			{
				// DownloadPdf is passed as the action of the confirmation dialog rather than
				// called directly here.
				await DisplayAlertTwoButtons(WordingExtension.Value(Str.InvoiceMobDocumentStart), WordingExtension.Value(Str.Yes),
					WordingExtension.Value(Str.CANCEL), async () => await DownloadPdf());
			}
			else
			{
				await DisplayAlert(errorMessage, string.Empty, WordingExtension.Value(Str.OK));
			}

			// Re-enabled on both branches once the dialog has been awaited.
			IsDownloadPdfEnabled = true;
		}


		protected string GetDueDateString(DateTime? invoiceDueDate)
		{
			var dateText = string.Empty;
			// A null date gives an empty string, with no relative text and no date suffix.
			if (invoiceDueDate == null)
			{
				return dateText;
			}

			var diff = invoiceDueDate.Value - DateTime.Now;
			// The cast truncates toward zero. A due time 36 hours ahead gives 1 (future pattern),
			// 20 hours ahead or 20 hours past gives 0 (today text), and 30 hours past gives -1.
			var totalDifferenceInDays = (int)diff.TotalDays;
			if (totalDifferenceInDays > 0)
			{
				dateText = StringHelper.LocalizeNumerals(totalDifferenceInDays, WordingExtension.Value(Str.FuturePaymentDatePatternOne), WordingExtension.Value(Str.FuturePaymentDatePatternOther), WordingExtension.Value(Str.FuturePaymentDatePatternFew));
			}
			else if (totalDifferenceInDays == 0)
			{
				dateText = WordingExtension.Value(Str.TodayPaymentDatePattern);
			}
			else
			{
				// Past dates pass the absolute count, so -3 becomes 3 for the past pattern's
				// singular, few or other form.
				dateText = StringHelper.LocalizeNumerals(Math.Abs(totalDifferenceInDays), WordingExtension.Value(Str.PastPaymentDatePatternOne), WordingExtension.Value(Str.PastPaymentDatePatternOther), WordingExtension.Value(Str.PastPaymentDatePatternFew));
			}

			// The exact due date is always appended in day.month.year form inside parentheses
			// after the relative text.
			dateText += $" ({invoiceDueDate.Value:dd.MM.yyyy})";
			return dateText;
		}

		protected async Task ShowInvoiceLines(InvoiceDetail invoice, DateTime documentDate)
		{
			// A null invoice ignores the tap, with no analytics event and no navigation.
			if (invoice == null)
			{
				return;
			}
			_analyticsService.TrackAction("Click", "Faktury", "faktury szczegóły FV");
			await NavigationService.NavigateAsync<InvoiceDetailLinesPageMobile>(new InvoiceDetailsBundle(invoice, documentDate));
		}

		protected async Task ShowInstallmentDetails(InstalmentPlan installment, InstalmentDetail details)
		{
			if (installment == null)
			{
				return;
			}
			_analyticsService.TrackAction("Click", "Faktury", "faktury szczegóły FV rata");
			await NavigationService.NavigateAsync<InvoiceInstallmentsPageMobile>(new InstallmentPlanBundle(installment, details));
		}

		#endregion

		#region Helpers

		protected void DisplayTitleDate(DateTime? dt, string pattern = null)
		{
			// With no date the title is cleared instead of keeping an older value.
			if (!dt.HasValue)
			{
				CoverpageTitle = string.Empty;
				return;
			}
			// The month name comes from the Polish culture and its first letter is capitalised.
			// When a pattern is given, it is used as a format string whose {0} receives that
			// month-and-year text.
			var text = dt.Value.ToString("MMMM yyyy", new CultureInfo("pl-PL")).FirstLetterToUpper();
			CoverpageTitle = pattern == null ? text : string.Format(pattern, text);
		}

		protected void CreateAdditionalValue(string rawLabel, string value)
		{
			// Null values add no row. An empty string still adds a row, and a colon is appended to
			// every label.
			if (value == null)
			{
				return;
			}
			AdditionalValueEntries.Add(new LabeledValueItem(rawLabel + ":", value));
		}

		/// <summary>
		/// When this returns false, DownloadPDFButtonClick shows errorMessage as the alert title.
		/// </summary>
		protected abstract bool CanDownloadInvoice(out string errorMessage);
		protected abstract Task DownloadPdf();

		#endregion

		#region Internal classes

		/// <summary>
		/// Row for one invoice or installment: the base label and value, plus due-date text and an
		/// optional tap command. HasTapCommand is a separate flag for binding.
		/// </summary>
		public class InvoiceDetailsEntry : LabeledValueItem
		{
			public string DueDate { get; set; }

			public bool HasTapCommand { get; set; }

			public ICommand TapCommand { get; set; }
		}

		#endregion
	}
}
