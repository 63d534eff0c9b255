using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getPackagesAPIIn {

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
        public getPackagesAPIInWithBillingDates withBillingDates {
            get {
                return this.withBillingDatesField;
            }
            set {
                this.withBillingDatesField = value;
            }
        }

        private getPackagesAPIInWithBillingDates withBillingDatesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withBillingDatesSpecified {
            get {
                return this.withBillingDatesFieldSpecified;
            }
            set {
                this.withBillingDatesFieldSpecified = value;
            }
        }

        private bool withBillingDatesFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getPackagesAPIInWithPackageGroups withPackageGroups {
            get {
                return this.withPackageGroupsField;
            }
            set {
                this.withPackageGroupsField = value;
            }
        }

        private getPackagesAPIInWithPackageGroups withPackageGroupsField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool withPackageGroupsSpecified {
            get {
                return this.withPackageGroupsFieldSpecified;
            }
            set {
                this.withPackageGroupsFieldSpecified = value;
            }
        }

        private bool withPackageGroupsFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getPackagesAPIInWithSteps withSteps {
            get {
                return this.withStepsField;
            }
            set {
                this.withStepsField = value;
            }
        }

        private getPackagesAPIInWithSteps withStepsField;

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
    public enum getPackagesAPIInWithBillingDates {

        yes,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum getPackagesAPIInWithPackageGroups {

        yes,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum getPackagesAPIInWithSteps {

        yes,
    }
}
