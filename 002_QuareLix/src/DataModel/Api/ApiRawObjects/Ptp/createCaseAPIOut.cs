using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landline-operator.example/ecareapi", IsNullable = false)]
    public class createCaseAPIOut {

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
        public createCaseAPIOutCase @case {
            get {
                return this.caseField;
            }
            set {
                this.caseField = value;
            }
        }

        private createCaseAPIOutCase caseField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    public class createCaseAPIOutCase {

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
    }
}
