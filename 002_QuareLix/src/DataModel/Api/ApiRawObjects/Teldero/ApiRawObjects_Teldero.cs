namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="api.operator.example")]
    [System.Xml.Serialization.XmlRootAttribute("cardData", Namespace="api.operator.example", IsNullable=false)]
    public partial class cardData {
        
        private string maskField;
        
        private string validityYearField;

        private string validityMonthField;

        private string issuerField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mask {
            get {
                return this.maskField;
            }
            set {
                this.maskField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string validityYear {
            get {
                return this.validityYearField;
            }
            set {
                this.validityYearField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string validityMonth {
            get {
                return this.validityMonthField;
            }
            set {
                this.validityMonthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string issuer {
            get {
                return this.issuerField;
            }
            set {
                this.issuerField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="api.operator.example")]
    [System.Xml.Serialization.XmlRootAttribute("getPaymentsStatusAPIIn", Namespace="api.operator.example", IsNullable=false)]
    public partial class getPaymentsStatusAPIIn {
        
        private @object objectField;
        
        private string paymentIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @object @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("paymentId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="api.operator.example")]
    [System.Xml.Serialization.XmlRootAttribute("getPaymentsStatusAPIOut", Namespace="api.operator.example", IsNullable=false)]
    public partial class getPaymentsStatusAPIOut {
        
        private result resultField;
        
        private string statusField;
        
        private string statusDetailField;

        private string statusDescriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public result result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statusDetail {
            get {
                return this.statusDetailField;
            }
            set {
                this.statusDetailField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string statusDescription {
            get {
                return this.statusDescriptionField;
            }
            set {
                this.statusDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="api.operator.example")]
    [System.Xml.Serialization.XmlRootAttribute("getLegalFormAPIIn", Namespace="api.operator.example", IsNullable=false)]
    public partial class getLegalFormAPIIn {
        
        private @object objectField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @object @object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="api.operator.example")]
    [System.Xml.Serialization.XmlRootAttribute("getLegalFormAPIOut", Namespace="api.operator.example", IsNullable=false)]
    public partial class getLegalFormAPIOut {
        
        private result resultField;
        
        private legalForms[] legalFormsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public result result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("legalForms", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public legalForms[] legalForms {
            get {
                return this.legalFormsField;
            }
            set {
                this.legalFormsField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="api.operator.example")]
    [System.Xml.Serialization.XmlRootAttribute("legalForms", Namespace="api.operator.example", IsNullable=false)]
    public partial class legalForms {
        
        private string legalFormIdField;
        
        private string legalFormNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string legalFormId {
            get {
                return this.legalFormIdField;
            }
            set {
                this.legalFormIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string legalFormName {
            get {
                return this.legalFormNameField;
            }
            set {
                this.legalFormNameField = value;
            }
        }
    }
}
