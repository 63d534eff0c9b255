/*
 * Carries what the payment regulations page needs, in one of two shapes. Both constructors set the
 * payment method type and the unpaid invoices. One adds the BLIK type and summary amount, the
 * other the card type and card. Members the chosen constructor skips stay at their defaults, e.g.
 * CardInfo is null on the BLIK path and PaymentSummaryAmount is 0 on the card path, so receivers
 * must know which path was used.
 */
using System.Collections.Generic;
using QuareLix.DataModel.Payments;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class PaymentRegulationsBundle : NavigationBundle
    {
        public PaymentMethodType PaymentMethodType { get; private set; }

        public List<string> UnpaidInvoices { get; private set; }

        public BlikMethodType BlikMethodType { get; private set; }

        public decimal PaymentSummaryAmount { get; private set; }

        public CardMethodType CardMethodType { get; private set; }

        public CardItem CardInfo { get; private set; }

        public PaymentRegulationsBundle(PaymentMethodType paymentMethodType, List<string> unpaidInvoices, BlikMethodType blikMethodType, decimal paymentSummaryAmount)
        {
            PaymentMethodType = paymentMethodType;
            UnpaidInvoices = unpaidInvoices;
            BlikMethodType = blikMethodType;
            PaymentSummaryAmount = paymentSummaryAmount;
        }

        public PaymentRegulationsBundle(PaymentMethodType paymentMethodType, List<string> unpaidInvoices, CardMethodType cardMethodType, CardItem cardInfo)
        {
            PaymentMethodType = paymentMethodType;
            UnpaidInvoices = unpaidInvoices;
            CardMethodType = cardMethodType;
            CardInfo = cardInfo;
        }
    }
}
