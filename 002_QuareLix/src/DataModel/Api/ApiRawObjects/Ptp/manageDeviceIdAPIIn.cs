using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.landline-operator.example/ecareapi", IsNullable = false)]
    public class manageDeviceIdAPIIn {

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

        [System.Xml.Serialization.XmlElementAttribute("uniqueData", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public uniqueData[] uniqueData {
            get {
                return this.uniqueDataField;
            }
            set {
                this.uniqueDataField = value;
            }
        }

        private uniqueData[] uniqueDataField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
    public class uniqueData {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string osVersion {
            get {
                return this.osVersionField;
            }
            set {
                this.osVersionField = value;
            }
        }

        private string osVersionField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uniqueDataType {
            get {
                return this.uniqueDataTypeField;
            }
            set {
                this.uniqueDataTypeField = value;
            }
        }

        private string uniqueDataTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uniqueId {
            get {
                return this.uniqueIdField;
            }
            set {
                this.uniqueIdField = value;
            }
        }

        private string uniqueIdField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uniqueDataPayload {
            get {
                return this.uniqueDataPayloadField;
            }
            set {
                this.uniqueDataPayloadField = value;
            }
        }

        private string uniqueDataPayloadField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uniqueDataAction {
            get {
                return this.uniqueDataActionField;
            }
            set {
                this.uniqueDataActionField = value;
            }
        }

        private string uniqueDataActionField;
    }
}
