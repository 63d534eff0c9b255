/*
 * Carries the input for a payment method page in one of two shapes. The BLIK constructor sets the
 * method type, summary amount and unpaid invoices. The card constructor sets the card method type,
 * unpaid invoices and card. Members the chosen constructor skips keep their defaults: null, 0 or
 * the enum's zero value.
 */
using System.Collections.Generic;
using QuareLix.DataModel.Payments;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class PaymentMethodBundle : NavigationBundle
    {
        public BlikMethodType BlikMethodType { get; private set; }

        public decimal PaymentSummaryAmount { get; private set; }

        public List<string> UnpaidInvoices { get; private set; }

        public CardMethodType CardMethodType { get; private set; }

        public CardItem CardItem { get; private set; }

        public PaymentMethodBundle(BlikMethodType blikMethodType, decimal paymentSummaryAmount, List<string> unpaidInvoices)
        {
            BlikMethodType = blikMethodType;
            PaymentSummaryAmount = paymentSummaryAmount;
            UnpaidInvoices = unpaidInvoices;
        }

        public PaymentMethodBundle(CardMethodType cardMethodType, List<string> unpaidInvoices, CardItem cardItem)
        {
            CardMethodType = cardMethodType;
            UnpaidInvoices = unpaidInvoices;
            CardItem = cardItem;
        }
    }
}
