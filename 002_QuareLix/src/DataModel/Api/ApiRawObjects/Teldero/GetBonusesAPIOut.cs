using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class getBonusesAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("table", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public table[] table {
            get {
                return this.tableField;
            }
            set {
                this.tableField = value;
            }
        }

        private table[] tableField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class table {

        [System.Xml.Serialization.XmlElementAttribute("row", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public row[] row {
            get {
                return this.rowField;
            }
            set {
                this.rowField = value;
            }
        }

        private row[] rowField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class row {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        private string nameField;

        [System.Xml.Serialization.XmlElementAttribute("columnValue", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public rowColumnValue[] columnValue {
            get {
                return this.columnValueField;
            }
            set {
                this.columnValueField = value;
            }
        }

        private rowColumnValue[] columnValueField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class rowColumnValue {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        private string valueField;
    }
}
