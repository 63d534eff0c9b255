using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landline-operator.example/ecareapi", IsNullable = false)]
    public class verifyAuthenticationDataAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("inputs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public formInput[] inputs {
            get {
                return this.inputsField;
            }
            set {
                this.inputsField = value;
            }
        }

        private formInput[] inputsField;

        [System.Xml.Serialization.XmlElementAttribute("assents", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public formAssent[] assents {
            get {
                return this.assentsField;
            }
            set {
                this.assentsField = value;
            }
        }

        private formAssent[] assentsField;
    }
}
