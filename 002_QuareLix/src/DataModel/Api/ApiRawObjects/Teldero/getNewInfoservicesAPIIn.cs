using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getNewInfoservicesAPIIn {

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

        [System.Xml.Serialization.XmlElementAttribute("apiCode", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] apiCode {
            get {
                return this.apiCodeField;
            }
            set {
                this.apiCodeField = value;
            }
        }

        private string[] apiCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getNewInfoservicesAPIInWithLimits withLimits {
            get {
                return this.withLimitsField;
            }
            set {
                this.withLimitsField = value;
            }
        }

        private getNewInfoservicesAPIInWithLimits withLimitsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withLimitsSpecified {
            get {
                return this.withLimitsFieldSpecified;
            }
            set {
                this.withLimitsFieldSpecified = value;
            }
        }

        private bool withLimitsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getNewInfoservicesAPIInWithSteps withSteps {
            get {
                return this.withStepsField;
            }
            set {
                this.withStepsField = value;
            }
        }

        private getNewInfoservicesAPIInWithSteps withStepsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withStepsSpecified {
            get {
                return this.withStepsFieldSpecified;
            }
            set {
                this.withStepsFieldSpecified = value;
            }
        }

        private bool withStepsFieldSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum getNewInfoservicesAPIInWithLimits {

        yes,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum getNewInfoservicesAPIInWithSteps {

        yes,
    }
}
