using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getDashboardDataAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("package", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public package[] package {
            get {
                return this.packageField;
            }
            set {
                this.packageField = value;
            }
        }

        private package[] packageField;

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

        [System.Xml.Serialization.XmlElementAttribute("accountDates", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public accountDate[] accountDates {
            get {
                return this.accountDatesField;
            }
            set {
                this.accountDatesField = value;
            }
        }

        private accountDate[] accountDatesField;
    }
}
