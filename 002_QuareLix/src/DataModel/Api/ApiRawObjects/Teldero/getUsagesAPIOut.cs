using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getUsagesAPIOut {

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
        public packet packet {
            get {
                return this.packetField;
            }
            set {
                this.packetField = value;
            }
        }

        private packet packetField;

        [System.Xml.Serialization.XmlElementAttribute("aggregatedData", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public billingAggregatedData[] aggregatedData {
            get {
                return this.aggregatedDataField;
            }
            set {
                this.aggregatedDataField = value;
            }
        }

        private billingAggregatedData[] aggregatedDataField;

        [System.Xml.Serialization.XmlElementAttribute("usage", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public usage[] usage {
            get {
                return this.usageField;
            }
            set {
                this.usageField = value;
            }
        }

        private usage[] usageField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class usage {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string trxDate {
            get {
                return this.trxDateField;
            }
            set {
                this.trxDateField = value;
            }
        }

        private string trxDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tgCli {
            get {
                return this.tgCliField;
            }
            set {
                this.tgCliField = value;
            }
        }

        private string tgCliField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string destNet {
            get {
                return this.destNetField;
            }
            set {
                this.destNetField = value;
            }
        }

        private string destNetField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string usageType {
            get {
                return this.usageTypeField;
            }
            set {
                this.usageTypeField = value;
            }
        }

        private string usageTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }

        private string unitField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }

        private string volumeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double grossAmount {
            get {
                return this.grossAmountField;
            }
            set {
                this.grossAmountField = value;
            }
        }

        private double grossAmountField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class billingAggregatedData {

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
        public string tableHeader {
            get {
                return this.tableHeaderField;
            }
            set {
                this.tableHeaderField = value;
            }
        }

        private string tableHeaderField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int tableNumber {
            get {
                return this.tableNumberField;
            }
            set {
                this.tableNumberField = value;
            }
        }

        private int tableNumberField;

        [System.Xml.Serialization.XmlElementAttribute("billingBox", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public billingBox[] billingBox {
            get {
                return this.billingBoxField;
            }
            set {
                this.billingBoxField = value;
            }
        }

        private billingBox[] billingBoxField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class billingBox {

        [System.Xml.Serialization.XmlElementAttribute("billingBoxValues", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public billingBoxBillingBoxValues[] billingBoxValues {
            get {
                return this.billingBoxValuesField;
            }
            set {
                this.billingBoxValuesField = value;
            }
        }

        private billingBoxBillingBoxValues[] billingBoxValuesField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class billingBoxBillingBoxValues {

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
        public string valueName {
            get {
                return this.valueNameField;
            }
            set {
                this.valueNameField = value;
            }
        }

        private string valueNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valueCurrency {
            get {
                return this.valueCurrencyField;
            }
            set {
                this.valueCurrencyField = value;
            }
        }

        private string valueCurrencyField;
    }
}
