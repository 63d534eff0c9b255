using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.orange.pl")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.orange.pl", IsNullable = false)]
    public class getRateplanDataAPIIn {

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

        [System.Xml.Serialization.XmlElementAttribute("id", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        private string[] idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withDetails {
            get {
                return this.withDetailsField;
            }
            set {
                this.withDetailsField = value;
            }
        }

        private string withDetailsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withServiceList {
            get {
                return this.withServiceListField;
            }
            set {
                this.withServiceListField = value;
            }
        }

        private string withServiceListField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withBonusList {
            get {
                return this.withBonusListField;
            }
            set {
                this.withBonusListField = value;
            }
        }

        private string withBonusListField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string withEpropoRateplan {
            get {
                return this.withEpropoRateplanField;
            }
            set {
                this.withEpropoRateplanField = value;
            }
        }

        private string withEpropoRateplanField;
    }
}
