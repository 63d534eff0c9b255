/*
 * Builds InvoiceDetailsEntry rows from cover-page invoice and installment data. The name is
 * capitalised, the amount is formatted as currency, and the due date gets the base class's
 * relative text. Each row gets a tap command that opens the lines page or the installment page.
 */
using System;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.ViewModel.CommonModel
{
	public abstract class InvoicesDetailsWithMobileDataViewModel : InvoiceDetailsCommonViewModel
	{
		#region Helpers
		
		protected InvoiceDetailsEntry CreateInvoiceEntry(InvoiceDetail invoiceDetails, DateTime documentDate)
		{
			// Only document type "IN5", in any letter case, is tappable. Other invoice rows get no
			// command.
			InvoiceDetailsEntry entry = new InvoiceDetailsEntry()
			{
				HasTapCommand = invoiceDetails.mDocumentType.ToUpper().Equals("IN5"),
				Title = invoiceDetails.mName.FirstLetterToUpper(),
				Value = WordingExtension.Value(Str.MiscCurrency, invoiceDetails.mAmount),
				DueDate = GetDueDateString(invoiceDetails.mDueDate)
			};
			if (entry.HasTapCommand)
			{
				entry.TapCommand = new Command(async () => await ShowInvoiceLines(invoiceDetails, documentDate));
			}
			return entry;
		}
		
		protected InvoiceDetailsEntry CreateInstallmentEntry(InstalmentDetail invoiceDetails, InstalmentPlan plan)
		{
			// Installment rows are always tappable. A null plan makes ShowInstallmentDetails
			// return without navigating.
			InvoiceDetailsEntry entry = new InvoiceDetailsEntry()
			{
				HasTapCommand = true,
				Title = invoiceDetails.mName.FirstLetterToUpper(),
				Value = WordingExtension.Value(Str.MiscCurrency, invoiceDetails.mAmount),
				DueDate = GetDueDateString(invoiceDetails.mDueDate)
			};
			if (entry.HasTapCommand)
			{
				entry.TapCommand = new Command(async () => await ShowInstallmentDetails(plan, invoiceDetails));
			}
			return entry;
		}
		#endregion
	}
}
