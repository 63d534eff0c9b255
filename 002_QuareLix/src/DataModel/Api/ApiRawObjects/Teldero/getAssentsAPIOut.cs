using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getAssentsAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("assent", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public assent[] assent {
            get {
                return this.assentField;
            }
            set {
                this.assentField = value;
            }
        }

        private assent[] assentField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class assent {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assentId {
            get {
                return this.assentIdField;
            }
            set {
                this.assentIdField = value;
            }
        }

        private string assentIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assentName {
            get {
                return this.assentNameField;
            }
            set {
                this.assentNameField = value;
            }
        }

        private string assentNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assentShortDesc {
            get {
                return this.assentShortDescField;
            }
            set {
                this.assentShortDescField = value;
            }
        }

        private string assentShortDescField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assentStatus {
            get {
                return this.assentStatusField;
            }
            set {
                this.assentStatusField = value;
            }
        }

        private string assentStatusField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string assentRelatedId {
            get {
                return this.assentRelatedIdField;
            }
            set {
                this.assentRelatedIdField = value;
            }
        }

        private string assentRelatedIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string isLocal {
            get {
                return this.isLocalField;
            }
            set {
                this.isLocalField = value;
            }
        }

        private string isLocalField;

        [System.Xml.Serialization.XmlElementAttribute("transitions", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public transitions[] transitions {
            get {
                return this.transitionsField;
            }
            set {
                this.transitionsField = value;
            }
        }

        private transitions[] transitionsField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class transitions {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public transitionsAssentStatus assentStatus {
            get {
                return this.assentStatusField;
            }
            set {
                this.assentStatusField = value;
            }
        }

        private transitionsAssentStatus assentStatusField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string transDesc {
            get {
                return this.transDescField;
            }
            set {
                this.transDescField = value;
            }
        }

        private string transDescField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum transitionsAssentStatus {

        a,

        d,
    }
}
