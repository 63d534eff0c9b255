using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getCoverPagesAPIOut {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public result result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        private result resultField;

        [System.Xml.Serialization.XmlElementAttribute("coverPage", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public coverPage[] coverPage {
            get {
                return this.coverPageField;
            }
            set {
                this.coverPageField = value;
            }
        }

        private coverPage[] coverPageField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getCoverPagesAPIOutPaymentMethod paymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }

        private getCoverPagesAPIOutPaymentMethod paymentMethodField;

        [System.Xml.Serialization.XmlElementAttribute("instalmentPlan", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getCoverPagesAPIOutInstalmentPlan[] instalmentPlan {
            get {
                return this.instalmentPlanField;
            }
            set {
                this.instalmentPlanField = value;
            }
        }

        private getCoverPagesAPIOutInstalmentPlan[] instalmentPlanField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class coverPage {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        private string numberField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documentDate {
            get {
                return this.documentDateField;
            }
            set {
                this.documentDateField = value;
            }
        }

        private string documentDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }

        private string dueDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string openAmount {
            get {
                return this.openAmountField;
            }
            set {
                this.openAmountField = value;
            }
        }

        private string openAmountField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        private string amountField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getCoverPagesAPIOutIsPaid isPaid {
            get {
                return this.isPaidField;
            }
            set {
                this.isPaidField = value;
            }
        }

        private getCoverPagesAPIOutIsPaid isPaidField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool afterPaymentDate {
            get {
                return this.afterPaymentDateField;
            }
            set {
                this.afterPaymentDateField = value;
            }
        }

        private bool afterPaymentDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public coverPageOnlinePayment onlinePayment {
            get {
                return this.onlinePaymentField;
            }
            set {
                this.onlinePaymentField = value;
            }
        }

        private coverPageOnlinePayment onlinePaymentField;

        [System.Xml.Serialization.XmlElementAttribute("invoice", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public coverPageInvoice[] invoice {
            get {
                return this.invoiceField;
            }
            set {
                this.invoiceField = value;
            }
        }

        private coverPageInvoice[] invoiceField;

        [System.Xml.Serialization.XmlElementAttribute("instalment", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public coverPageInstalment[] instalment {
            get {
                return this.instalmentField;
            }
            set {
                this.instalmentField = value;
            }
        }

        private coverPageInstalment[] instalmentField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum getCoverPagesAPIOutIsPaid {

        yes,

        no,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class coverPageOnlinePayment {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool onlinePaymentAvailable {
            get {
                return this.onlinePaymentAvailableField;
            }
            set {
                this.onlinePaymentAvailableField = value;
            }
        }

        private bool onlinePaymentAvailableField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class coverPageInvoice {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string invoiceId {
            get {
                return this.invoiceIdField;
            }
            set {
                this.invoiceIdField = value;
            }
        }

        private string invoiceIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documentDesc {
            get {
                return this.documentDescField;
            }
            set {
                this.documentDescField = value;
            }
        }

        private string documentDescField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }

        private string documentTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        private string amountField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }

        private string dueDateField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class coverPageInstalment {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documentDesc {
            get {
                return this.documentDescField;
            }
            set {
                this.documentDescField = value;
            }
        }

        private string documentDescField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        private string amountField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string openAmount {
            get {
                return this.openAmountField;
            }
            set {
                this.openAmountField = value;
            }
        }

        private string openAmountField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }

        private string dueDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        private long numberField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberSpecified {
            get {
                return this.numberFieldSpecified;
            }
            set {
                this.numberFieldSpecified = value;
            }
        }

        private bool numberFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string instalmentPlanId {
            get {
                return this.instalmentPlanIdField;
            }
            set {
                this.instalmentPlanIdField = value;
            }
        }

        private string instalmentPlanIdField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class getCoverPagesAPIOutPaymentMethod {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bankAccount {
            get {
                return this.bankAccountField;
            }
            set {
                this.bankAccountField = value;
            }
        }

        private string bankAccountField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class getCoverPagesAPIOutInstalmentPlan {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string instalmentPlanId {
            get {
                return this.instalmentPlanIdField;
            }
            set {
                this.instalmentPlanIdField = value;
            }
        }

        private string instalmentPlanIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        private string numberField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sumAmount {
            get {
                return this.sumAmountField;
            }
            set {
                this.sumAmountField = value;
            }
        }

        private string sumAmountField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string creationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }

        private string creationDateField;

        [System.Xml.Serialization.XmlElementAttribute("instalment", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public coverPageInstalment[] instalment {
            get {
                return this.instalmentField;
            }
            set {
                this.instalmentField = value;
            }
        }

        private coverPageInstalment[] instalmentField;
    }
}
