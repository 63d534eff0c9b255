using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class productModificationOrderAPIIn {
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
        public productRequest product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }

        private productRequest productField;

        [System.Xml.Serialization.XmlElementAttribute("params", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public parameters[] @params {
            get {
                return this.paramsField;
            }
            set {
                this.paramsField = value;
            }
        }

        private parameters[] paramsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withPrices {
            get {
                return this.withPricesField;
            }
            set {
                this.withPricesField = value;
            }
        }

        private string withPricesField;

        [System.Xml.Serialization.XmlElementAttribute("agreements", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public agreements[] agreements {
            get {
                return this.agreementsField;
            }
            set {
                this.agreementsField = value;
            }
        }

        private agreements[] agreementsField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class productRequest {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        private string idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public productRequestType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        private productRequestType typeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string packageId {
            get {
                return this.packageIdField;
            }
            set {
                this.packageIdField = value;
            }
        }

        private string packageIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        private string statusField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum productRequestType {

        service,

        group,

        recharge,

        rateplan,
    }
}
