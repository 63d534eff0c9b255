using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class ivrContactOut {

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
        public long waitTime {
            get {
                return this.waitTimeField;
            }
            set {
                this.waitTimeField = value;
            }
        }

        private long waitTimeField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool waitTimeSpecified {
            get {
                return this.waitTimeFieldSpecified;
            }
            set {
                this.waitTimeFieldSpecified = value;
            }
        }

        private bool waitTimeFieldSpecified;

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

        [System.Xml.Serialization.XmlElementAttribute("cmbIntervals", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cmbInterval[] cmbIntervals {
            get {
                return this.cmbIntervalsField;
            }
            set {
                this.cmbIntervalsField = value;
            }
        }

        private cmbInterval[] cmbIntervalsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        private long tokenField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tokenSpecified {
            get {
                return this.tokenFieldSpecified;
            }
            set {
                this.tokenFieldSpecified = value;
            }
        }

        private bool tokenFieldSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class cmbInterval {
    }
}
