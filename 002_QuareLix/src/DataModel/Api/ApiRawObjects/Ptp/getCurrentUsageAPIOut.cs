using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landline-operator.example/ecareapi", IsNullable = false)]
    public class getCurrentUsageAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("usageSummary", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public usageSummary[] usageSummary {
            get {
                return this.usageSummaryField;
            }
            set {
                this.usageSummaryField = value;
            }
        }

        private usageSummary[] usageSummaryField;

        [System.Xml.Serialization.XmlElementAttribute("usageBalance", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public usageBalance[] usageBalance {
            get {
                return this.usageBalanceField;
            }
            set {
                this.usageBalanceField = value;
            }
        }

        private usageBalance[] usageBalanceField;
    }
}
