using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class setPaymentTransactionAPIIn {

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

        [System.Xml.Serialization.XmlElementAttribute("productId", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] productId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }

        private string[] productIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PaymentType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        private PaymentType typeField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeSpecified {
            get {
                return this.typeFieldSpecified;
            }
            set {
                this.typeFieldSpecified = value;
            }
        }

        private bool typeFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public oneClickType oneClick {
            get {
                return this.oneClickField;
            }
            set {
                this.oneClickField = value;
            }
        }

        private oneClickType oneClickField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool oneClickSpecified {
            get {
                return this.oneClickFieldSpecified;
            }
            set {
                this.oneClickFieldSpecified = value;
            }
        }

        private bool oneClickFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string authorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }

        private string authorizationCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string blikAMKey {
            get {
                return this.blikAMKeyField;
            }
            set {
                this.blikAMKeyField = value;
            }
        }

        private string blikAMKeyField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public enum PaymentType {

        CPA,

        CC,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public enum oneClickType {

        T,

        N,

        INIT,

        CHARGE,
    }
}
