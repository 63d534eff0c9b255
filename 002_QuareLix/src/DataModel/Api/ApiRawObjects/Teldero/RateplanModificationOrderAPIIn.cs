using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class rateplanModificationOrderAPIIn {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @object @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }

        private @object objectField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string getDetails {
            get {
                return this.getDetailsField;
            }
            set {
                this.getDetailsField = value;
            }
        }

        private string getDetailsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rateplan rateplan {
            get {
                return this.rateplanField;
            }
            set {
                this.rateplanField = value;
            }
        }

        private rateplan rateplanField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class rateplan {
    }
}
