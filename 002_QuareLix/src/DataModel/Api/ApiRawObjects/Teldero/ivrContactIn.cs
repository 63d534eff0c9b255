using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class ivrContactIn {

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
        public string action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }

        private string actionField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
            }
        }

        private string subjectField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ICCID {
            get {
                return this.iCCIDField;
            }
            set {
                this.iCCIDField = value;
            }
        }

        private string iCCIDField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long cmbIntervalId {
            get {
                return this.cmbIntervalIdField;
            }
            set {
                this.cmbIntervalIdField = value;
            }
        }

        private long cmbIntervalIdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cmbIntervalIdSpecified {
            get {
                return this.cmbIntervalIdFieldSpecified;
            }
            set {
                this.cmbIntervalIdFieldSpecified = value;
            }
        }

        private bool cmbIntervalIdFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ResponseId {
            get {
                return this.responseIdField;
            }
            set {
                this.responseIdField = value;
            }
        }

        private long responseIdField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ResponseIdSpecified {
            get {
                return this.responseIdFieldSpecified;
            }
            set {
                this.responseIdFieldSpecified = value;
            }
        }

        private bool responseIdFieldSpecified;
    }
}
