using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class getAlertsAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("alert", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public alert[] alert {
            get {
                return this.alertField;
            }
            set {
                this.alertField = value;
            }
        }

        private alert[] alertField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class alert {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alertName {
            get {
                return this.alertNameField;
            }
            set {
                this.alertNameField = value;
            }
        }

        private string alertNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alertShortInfo {
            get {
                return this.alertShortInfoField;
            }
            set {
                this.alertShortInfoField = value;
            }
        }

        private string alertShortInfoField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alertInfo {
            get {
                return this.alertInfoField;
            }
            set {
                this.alertInfoField = value;
            }
        }

        private string alertInfoField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public alertAlertType alertType {
            get {
                return this.alertTypeField;
            }
            set {
                this.alertTypeField = value;
            }
        }

        private alertAlertType alertTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alertServiceLinkText {
            get {
                return this.alertServiceLinkTextField;
            }
            set {
                this.alertServiceLinkTextField = value;
            }
        }

        private string alertServiceLinkTextField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alertLinkType {
            get {
                return this.alertLinkTypeField;
            }
            set {
                this.alertLinkTypeField = value;
            }
        }

        private string alertLinkTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string alertCategory {
            get {
                return this.alertCategoryField;
            }
            set {
                this.alertCategoryField = value;
            }
        }

        private string alertCategoryField;

        [System.Xml.Serialization.XmlElementAttribute("alertService", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public productRequest[] alertService {
            get {
                return this.alertServiceField;
            }
            set {
                this.alertServiceField = value;
            }
        }

        private productRequest[] alertServiceField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum alertAlertType {

        info,

        warning,

        error,
    }
}
