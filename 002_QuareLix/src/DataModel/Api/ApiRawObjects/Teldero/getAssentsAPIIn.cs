using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getAssentsAPIIn {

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
        public getAssentsAPIInWithParams withParams {
            get {
                return this.withParamsField;
            }
            set {
                this.withParamsField = value;
            }
        }

        private getAssentsAPIInWithParams withParamsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withParamsSpecified {
            get {
                return this.withParamsFieldSpecified;
            }
            set {
                this.withParamsFieldSpecified = value;
            }
        }

        private bool withParamsFieldSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum getAssentsAPIInWithParams {

        no,
    }
}
