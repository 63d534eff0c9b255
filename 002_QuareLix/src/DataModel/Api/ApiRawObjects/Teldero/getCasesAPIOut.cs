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
}
