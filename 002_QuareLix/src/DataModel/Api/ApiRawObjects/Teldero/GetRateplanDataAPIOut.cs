using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class getRateplanDataAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("groups", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public groups[] groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
            }
        }

        private groups[] groupsField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class groups {
    }
}
