/*
 * Base classes for invoice list screens. The non-generic class exposes an overridable
 * ShowInvoiceDetails by id, so callers can hold a list view model without knowing its payload
 * type. The generic class keeps paid and unpaid lists of rows carrying a payload of type T, their
 * visibility flags, button visibility, and commands for e-invoices, payment reminders and
 * bank-transfer data. Subclasses fill the lists, set _isContentLoaded and call CallContentLoaded
 * to raise OnContentLoaded. The details overloads navigate to InvoiceDetailsPage with a bundle
 * built from a cover-page result or from invoice details.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.Helpers;
using QuareLix.Navigation.Bundle;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils.Interfaces;
using QuareLix.View.CommonPages;
using QuareLix.View.Mob;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
	public abstract class InvoicesCommonViewModel : BaseMainViewModel
	{
		public virtual void ShowInvoiceDetails(string invoiceId)
		{
			
		}
	}
	public abstract class InvoicesCommonViewModel<T> : InvoicesCommonViewModel
	{
		#region Events

		public event EventHandler OnContentLoaded;

		#endregion

		#region Properties

		#region View elements bindings

		/// <summary>
		/// Notified only from the InvoicesPaid setter. Adding items to the existing collection does
		/// not refresh this flag.
		/// </summary>
		public bool InvoicesPaidVisible => InvoicesPaid.Any();

		public bool InvoicesUnpaidVisible => InvoicesUnpaid.Any();

		/// <summary>
		/// Unlike the other conditions, _isContentLoaded must be set by a subclass, so the content
		/// stays hidden until then.
		/// </summary>
		public bool IsContentVisible => _isContentLoaded && !ProgressVisibility && !ErrorVisibility && !AutoLogAccountTileVisibility;

		/// <summary>
		/// This plain auto-property raises no change notification, so assigning a new collection is
		/// seen only by a binding that reads it afterwards.
		/// </summary>
		public ObservableCollection<LabeledValueItem> ValueEntries { get; set; }

		public ObservableCollection<InvoiceEntry<T>> InvoicesPaid
		{
			get { return _invoicesPaid; }
			set
			{
				SetProperty(ref _invoicesPaid, value);
				OnPropertyChanged(nameof(InvoicesPaidVisible));
			}
		}

		public ObservableCollection<InvoiceEntry<T>> InvoicesUnpaid
		{
			get { return _invoicesUnpaid; }
			set
			{
				SetProperty(ref _invoicesUnpaid, value);
				OnPropertyChanged(nameof(InvoicesUnpaidVisible));
			}
		}

		/// <summary>
		/// Set by subclasses once their first load is done, and read by IsContentVisible.
		/// </summary>
		protected bool _isContentLoaded;

		private ObservableCollection<InvoiceEntry<T>> _invoicesPaid = new ObservableCollection<InvoiceEntry<T>>();

		private ObservableCollection<InvoiceEntry<T>> _invoicesUnpaid = new ObservableCollection<InvoiceEntry<T>>();

		private float _invoicesHistoryGraphRequestedWidth;

		public bool AllInvoicesPaid
		{
			get { return _allInvoicesPaid; }
			set { SetProperty(ref _allInvoicesPaid, value); }
		}

		#endregion

		public float InvoicesHistoryGraphRequestedWidth
		{
			get { return _invoicesHistoryGraphRequestedWidth; }
			set { SetProperty(ref _invoicesHistoryGraphRequestedWidth, value); }
		}

		private bool _allInvoicesPaid;
		public ICommand EInvoiceTapCommand { get; protected set; }
		public ICommand PaymentReminderCommand { get; protected set; }
		public ICommand PayAllOnlineCommand { get; protected set; }
		private bool _isVisibleDisplayPayOnlineBtn;
		private bool _isVisibleDisplayBankTransferDataButton;


		public bool DisplayPayOnlineBtn
		{
			get { return _isVisibleDisplayPayOnlineBtn; }
			set { SetProperty(ref _isVisibleDisplayPayOnlineBtn, value); } 
		}

		public bool DisplayBankTransferDataButton
		{
			get { return _isVisibleDisplayBankTransferDataButton; }
			set { SetProperty(ref _isVisibleDisplayBankTransferDataButton, value); }
		}

		public ICommand BankTransferCommand { get; protected set; }

		#endregion

		#region Ctor

		protected InvoicesCommonViewModel()
		{
			// PaymentReminderBtnTapped and EInvoiceBtnTapped are async void because Command here
			// takes a plain Action.
			EInvoiceTapCommand = new Command(EInvoiceBtnTapped);
			PaymentReminderCommand = new Command(PaymentReminderBtnTapped);
			BankTransferCommand = new Command(async () => await ShowBankTransferData());
		}

		#endregion

		#region View actions

		public async Task ShowInvoiceDetails(GetCoverPages item, string coverpageNumber)
		{
			// A null item ignores the call, with no navigation.
			if (item == null)
			{
				return;
			}
			await NavigationService.NavigateAsync<InvoiceDetailsPage>(new InvoiceDetailsBundle(item, coverpageNumber));
		}

		public async Task ShowInvoiceDetails(InvoiceDetails item)
		{
			if (item == null)
			{
				return;
			}
			await NavigationService.NavigateAsync<InvoiceDetailsPage>(new InvoiceDetailsBundle(item));
		}

		protected void CallContentLoaded()
		{
			// Raised with null event arguments. If there are no subscribers, nothing happens.
			OnContentLoaded?.Invoke(this, null);
		}

		#endregion

		#region Event handlers

		private async void PaymentReminderBtnTapped()
		{
			_analyticsService.TrackAction("Click", "Faktury", "faktury lista przypomnij");
			// On iOS a reminder page opens with the message and the Payment type. Other platforms
			// create a monthly calendar alarm directly, and nothing happens when no
			// ICalendarAlarmUtil implementation is registered.
			if (Device.RuntimePlatform == Device.iOS)
			{
				await NavigationService.NavigateAsync<ReminderPage>(new ReminderBundle(WordingExtension.Value(Str.PageInvoicesReminderCalendarMessage), ReminderViewModel.RemainderType.Payment));
			}
			else
			{
				DependencyService.Get<ICalendarAlarmUtil>()?.CreateAlarm(WordingExtension.Value(Str.PageInvoicesReminderCalendarMessage), CalendarFrequently.MONTHLY);
			}
		}

		private async void EInvoiceBtnTapped()
		{
			_analyticsService.TrackAction("Click", "Faktury", "faktury lista efv");
			await NavigationService.NavigateAsync<EInvoicePage>();
		}

		private async Task ShowBankTransferData()
		{
			_analyticsService.TrackAction("Click", "Faktury", "faktury lista dane");
			await NavigationService.NavigateAsync<InvoiceBankTransferInfoPageMobile>();
		}

		#endregion

		#region Internal types

		/// <summary>
		/// Row shown in the paid and unpaid lists: display title and value, the payload of type
		/// TEntry, and the tap command.
		/// </summary>
		public class InvoiceEntry<TEntry>
		{
			public string Title { get; set; }
			public string Value { get; set; }
			public TEntry Data { get; set; }
			public ICommand TapCommand { get; set; }
		}

		#endregion

	}

}
