using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class getCasesAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("caseCategories", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public caseCategories[] caseCategories {
            get {
                return this.caseCategoriesField;
            }
            set {
                this.caseCategoriesField = value;
            }
        }

        private caseCategories[] caseCategoriesField;

        [System.Xml.Serialization.XmlElementAttribute("cases", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cases[] cases {
            get {
                return this.casesField;
            }
            set {
                this.casesField = value;
            }
        }

        private cases[] casesField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class caseCategories {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class cases {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseId {
            get {
                return this.caseIdField;
            }
            set {
                this.caseIdField = value;
            }
        }

        private string caseIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseCategory {
            get {
                return this.caseCategoryField;
            }
            set {
                this.caseCategoryField = value;
            }
        }

        private string caseCategoryField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseName {
            get {
                return this.caseNameField;
            }
            set {
                this.caseNameField = value;
            }
        }

        private string caseNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseDescription {
            get {
                return this.caseDescriptionField;
            }
            set {
                this.caseDescriptionField = value;
            }
        }

        private string caseDescriptionField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseStatus {
            get {
                return this.caseStatusField;
            }
            set {
                this.caseStatusField = value;
            }
        }

        private string caseStatusField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string creationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }

        private string creationDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseRealizationDate {
            get {
                return this.caseRealizationDateField;
            }
            set {
                this.caseRealizationDateField = value;
            }
        }

        private string caseRealizationDateField;

        [System.Xml.Serialization.XmlElementAttribute("caseComment", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public casesCaseComment[] caseComment {
            get {
                return this.caseCommentField;
            }
            set {
                this.caseCommentField = value;
            }
        }

        private casesCaseComment[] caseCommentField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class casesCaseComment {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string commentDate {
            get {
                return this.commentDateField;
            }
            set {
                this.commentDateField = value;
            }
        }

        private string commentDateField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        private string commentField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string submitter {
            get {
                return this.submitterField;
            }
            set {
                this.submitterField = value;
            }
        }

        private string submitterField;
    }
}
