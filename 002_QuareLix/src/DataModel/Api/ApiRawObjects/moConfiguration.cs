using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(IsNullable = false)]
    public class moConfiguration {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool alerts {
            get {
                return this.alertsField;
            }
            set {
                this.alertsField = value;
            }
        }

        private bool alertsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool nszo {
            get {
                return this.nszoField;
            }
            set {
                this.nszoField = value;
            }
        }

        private bool nszoField;
    }
}
