/*
 * Builds the fixed set of payment options: BLIK, card and bank transfer, each with a localized
 * name and description and an icon name. The static constructor fills the list once, the first
 * time PaymentMethodManager is used, so the wording read then is kept for the life of the process.
 * BankItem and CardItem are plain holders with no logic in this code.
 */
using System.Collections.Generic;

namespace QuareLix.DataModel.Payments
{
    public class BankItem
    {
        public string BlikAMKey { get; set; }
        public string BlikAMLabel { get; set; }
    }

    public class CardItem
    {
        public string CardNumber { get; set; }
        public string Issuer { get; set; }
    }

    public static class PaymentMethodManager
    {
        private static List<PaymentMethod> _availablePaymentMethods;

        static PaymentMethodManager()
        {
            _availablePaymentMethods = new List<PaymentMethod>();

            // WordingExtension.Value resolves the text keys once, here; the stored strings are
            // never refreshed.
            var name = WordingExtension.Value(Str.PaymentMethodBlikName);
            var desc = WordingExtension.Value(Str.PaymentMethodBlikDescription);
            var icon = "Blik";
            PaymentMethod paymentMethod1 = new PaymentMethod(name, desc, icon, PaymentMethodType.BLIK);

            name = WordingExtension.Value(Str.PaymentMethodCardName);
            desc = WordingExtension.Value(Str.PaymentMethodCardDescription);
            icon = "Payment_card";
            PaymentMethod paymentMethod2 = new PaymentMethod(name, desc, icon, PaymentMethodType.CARD);

            name = WordingExtension.Value(Str.PaymentMethodBankTransferName);
            desc = WordingExtension.Value(Str.PaymentMethodBankTransferDescription);
            icon = "Transfer";
            PaymentMethod paymentMethod3 = new PaymentMethod(name, desc, icon, PaymentMethodType.BANK_TRANSFER);

            // The order is BLIK, card, bank transfer.
            _availablePaymentMethods = new List<PaymentMethod>() { paymentMethod1, paymentMethod2, paymentMethod3 };
        }

        /// <summary>
        /// Returns the shared list itself, so a caller that adds or removes items changes it for
        /// every later caller.
        /// </summary>
        public static List<PaymentMethod> GetAvailablePaymentMethods()
        {
            return _availablePaymentMethods;
        }
    }

    /// <summary>
    /// Values are set only in the constructor and exposed through getters, so an instance does not
    /// change after creation.
    /// </summary>
    public class PaymentMethod
    {
        private string _name;
        private string _description;
        private string _icon;
        private PaymentMethodType _method;

        public string Name
        {
            get { return _name; }
        }

        public string Description
        {
            get { return _description; }
        }

        public string Icon
        {
            get { return _icon; }
        }

        public PaymentMethodType Method
        {
            get { return _method; }
        }

        public PaymentMethod(string name, string description, string icon, PaymentMethodType method)
        {
            _name = name;
            _description = description;
            _icon = icon;
            _method = method;
        }
    }
}
