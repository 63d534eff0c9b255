using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class createCustomerAccountAPIIn {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string userKey {
            get {
                return this.userKeyField;
            }
            set {
                this.userKeyField = value;
            }
        }

        private string userKeyField;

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
