/*
 * Converts one raw invoice into typed fields. Dates are parsed from yyyy-MM-dd text, amounts are
 * pulled out of free text, and two flags come from case-insensitive word matches. A failure inside
 * the try is logged and sets mNumber and mType to the text "null", while fields set before the
 * failure keep their values.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class InvoiceDetails
    {
        public string mId;
        public string mNumber;
        public string mType;
        public DateTime? mIssueDate;
        public DateTime? mPaymentDate;
        public decimal mGrossAmount;
        public decimal mPaymentAmount;
        public bool mPaid;
        public bool mEInvoice;

        public InvoiceDetails(invoice lInvoice)
        {
            // Every part of the pattern is optional, so the match is taken at the start of the
            // text. "-12,50 x" yields "-12,50", the comma becomes a dot, and -12.50 is parsed with
            // InvariantCulture. Text that does not start with a number gives a failed TryParse,
            // and the amount stays 0.
            string realAmountPattern = @"[\-\+]?[0-9]*([.,][0-9]+)?";

            try
            {
                mId = lInvoice.id;
                mNumber = lInvoice.number;
                mType = lInvoice.type;

                if (lInvoice.issueDate != null)
                {
                    // A missing date stays null. A date in any other format throws and ends in the
                    // catch below.
                    mIssueDate = DateTime.ParseExact(lInvoice.issueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                }

                if (lInvoice.paymentDueDate != null)
                {
                    mPaymentDate = DateTime.ParseExact(lInvoice.paymentDueDate, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                }

                decimal grossAmount;
                if (lInvoice.grossAmount != null && decimal.TryParse(Regex.Match(lInvoice.grossAmount, realAmountPattern).Value.Replace(",", "."), NumberStyles.Currency, CultureInfo.InvariantCulture, out grossAmount))
                {
                    mGrossAmount = grossAmount;
                }

                decimal paymentAmount;
                if (lInvoice.dueAmount != null && decimal.TryParse(Regex.Match(lInvoice.dueAmount, realAmountPattern).Value.Replace(",", "."), NumberStyles.Currency, CultureInfo.InvariantCulture, out paymentAmount))
                {
                    mPaymentAmount = paymentAmount;
                }

                // The comparison is case-insensitive. paid is true only for the word PAID and
                // eInvoice only for TRUE, and a null value gives false.
                mPaid = lInvoice.paid != null && @"PAID".ToUpper().Equals(lInvoice.paid.ToUpper());
                mEInvoice = lInvoice.eInvoice != null && @"TRUE".ToUpper().Equals(lInvoice.eInvoice.ToUpper());
            }
            catch (Exception ex)
            {
                mNumber = "null";
                mType = "null";
                Log.e(this, "can not parse invoice details", ex);
            }

        }
    }
}
