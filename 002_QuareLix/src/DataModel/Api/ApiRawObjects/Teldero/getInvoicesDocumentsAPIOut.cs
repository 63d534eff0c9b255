using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getInvoicesDocumentsAPIOut {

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
        public invoicesDocumentsRequest invoiceDocumentRequest {
            get {
                return this.invoiceDocumentRequestField;
            }
            set {
                this.invoiceDocumentRequestField = value;
            }
        }

        private invoicesDocumentsRequest invoiceDocumentRequestField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class invoicesDocumentsRequest {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string invoiceDocumentRequest {
            get {
                return this.invoiceDocumentRequestField;
            }
            set {
                this.invoiceDocumentRequestField = value;
            }
        }

        private string invoiceDocumentRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public invoicesDocumentsRequestInvoiceDocument invoiceDocument {
            get {
                return this.invoiceDocumentField;
            }
            set {
                this.invoiceDocumentField = value;
            }
        }

        private invoicesDocumentsRequestInvoiceDocument invoiceDocumentField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum invoicesDocumentsRequestInvoiceDocument {

        ready,

        inprogress,

        unavailable,

        error,
    }
}
