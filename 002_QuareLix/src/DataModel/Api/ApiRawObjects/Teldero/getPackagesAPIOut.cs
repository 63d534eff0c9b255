using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getPackagesAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string billingCycleStartDate {
            get {
                return this.billingCycleStartDateField;
            }
            set {
                this.billingCycleStartDateField = value;
            }
        }

        private string billingCycleStartDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string billingCycleEndDate {
            get {
                return this.billingCycleEndDateField;
            }
            set {
                this.billingCycleEndDateField = value;
            }
        }

        private string billingCycleEndDateField;

        [System.Xml.Serialization.XmlElementAttribute("packageGroup", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageGroup[] packageGroup {
            get {
                return this.packageGroupField;
            }
            set {
                this.packageGroupField = value;
            }
        }

        private packageGroup[] packageGroupField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class packageGroup {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string apiCode {
            get {
                return this.apiCodeField;
            }
            set {
                this.apiCodeField = value;
            }
        }

        private string apiCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string boxOrder {
            get {
                return this.boxOrderField;
            }
            set {
                this.boxOrderField = value;
            }
        }

        private string boxOrderField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string categoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }

        private string categoryNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageGroupIfUnlimited ifUnlimited {
            get {
                return this.ifUnlimitedField;
            }
            set {
                this.ifUnlimitedField = value;
            }
        }

        private packageGroupIfUnlimited ifUnlimitedField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ifUnlimitedSpecified {
            get {
                return this.ifUnlimitedFieldSpecified;
            }
            set {
                this.ifUnlimitedFieldSpecified = value;
            }
        }

        private bool ifUnlimitedFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unlimittedDesc {
            get {
                return this.unlimittedDescField;
            }
            set {
                this.unlimittedDescField = value;
            }
        }

        private string unlimittedDescField;

        [System.Xml.Serialization.XmlElementAttribute("additionalRows", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] additionalRows {
            get {
                return this.additionalRowsField;
            }
            set {
                this.additionalRowsField = value;
            }
        }

        private string[] additionalRowsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usedUnitName {
            get {
                return this.usedUnitNameField;
            }
            set {
                this.usedUnitNameField = value;
            }
        }

        private string usedUnitNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usedUnitValue {
            get {
                return this.usedUnitValueField;
            }
            set {
                this.usedUnitValueField = value;
            }
        }

        private string usedUnitValueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usedUnitCurrency {
            get {
                return this.usedUnitCurrencyField;
            }
            set {
                this.usedUnitCurrencyField = value;
            }
        }

        private string usedUnitCurrencyField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aboveSubscriptionName {
            get {
                return this.aboveSubscriptionNameField;
            }
            set {
                this.aboveSubscriptionNameField = value;
            }
        }

        private string aboveSubscriptionNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aboveSubscriptionValue {
            get {
                return this.aboveSubscriptionValueField;
            }
            set {
                this.aboveSubscriptionValueField = value;
            }
        }

        private string aboveSubscriptionValueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aboveSubscriptionCurrency {
            get {
                return this.aboveSubscriptionCurrencyField;
            }
            set {
                this.aboveSubscriptionCurrencyField = value;
            }
        }

        private string aboveSubscriptionCurrencyField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remainedPackageName {
            get {
                return this.remainedPackageNameField;
            }
            set {
                this.remainedPackageNameField = value;
            }
        }

        private string remainedPackageNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remainedPackageValue {
            get {
                return this.remainedPackageValueField;
            }
            set {
                this.remainedPackageValueField = value;
            }
        }

        private string remainedPackageValueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remainedPackageCurrency {
            get {
                return this.remainedPackageCurrencyField;
            }
            set {
                this.remainedPackageCurrencyField = value;
            }
        }

        private string remainedPackageCurrencyField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageGroupSteps steps {
            get {
                return this.stepsField;
            }
            set {
                this.stepsField = value;
            }
        }

        private packageGroupSteps stepsField;

        [System.Xml.Serialization.XmlElementAttribute("packageElements", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageElements[] packageElements {
            get {
                return this.packageElementsField;
            }
            set {
                this.packageElementsField = value;
            }
        }

        private packageElements[] packageElementsField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum packageGroupIfUnlimited {

        yes,

        no,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class packageGroupSteps {

        [System.Xml.Serialization.XmlElementAttribute("step", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packageStep[] step {
            get {
                return this.stepField;
            }
            set {
                this.stepField = value;
            }
        }

        private packageStep[] stepField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class packageStep {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        private string nameField;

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
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        private string valueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxValue {
            get {
                return this.maxValueField;
            }
            set {
                this.maxValueField = value;
            }
        }

        private string maxValueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        private string priceField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        private string statusField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class packageElements {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elementName {
            get {
                return this.elementNameField;
            }
            set {
                this.elementNameField = value;
            }
        }

        private string elementNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usedElementValue {
            get {
                return this.usedElementValueField;
            }
            set {
                this.usedElementValueField = value;
            }
        }

        private string usedElementValueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remainedElementValue {
            get {
                return this.remainedElementValueField;
            }
            set {
                this.remainedElementValueField = value;
            }
        }

        private string remainedElementValueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string elementDateTo {
            get {
                return this.elementDateToField;
            }
            set {
                this.elementDateToField = value;
            }
        }

        private string elementDateToField;
    }
}
