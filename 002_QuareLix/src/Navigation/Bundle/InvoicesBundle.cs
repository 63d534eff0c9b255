/*
 * Passes the unpaid invoice strings and the total amount to pay; the list is stored by reference,
 * so later changes by the sender remain visible.
 */
using System.Collections.Generic;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class InvoicesBundle : NavigationBundle
    {
        public List<string> UnpaidInvoices { get; private set; }

        public decimal AmountToPaid { get; private set; }

        public InvoicesBundle(List<string> unpaidInvoices, decimal amountToPaid)
        {
            UnpaidInvoices = unpaidInvoices;
            AmountToPaid = amountToPaid;
        }
    }
}
