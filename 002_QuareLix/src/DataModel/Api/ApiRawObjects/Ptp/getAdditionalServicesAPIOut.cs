using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landline-operator.example/ecareapi", IsNullable = false)]
    public class getAdditionalServicesAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("additionalService", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public additionalService[] additionalService {
            get {
                return this.additionalServiceField;
            }
            set {
                this.additionalServiceField = value;
            }
        }

        private additionalService[] additionalServiceField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    public class additionalService {
    }
}
