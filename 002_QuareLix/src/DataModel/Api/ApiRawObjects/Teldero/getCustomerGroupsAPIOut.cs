using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getCustomerGroupsAPIOut {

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

        [System.Xml.Serialization.XmlElementAttribute("group", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public getCustomerGroupsAPIOutGroup[] group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }

        private getCustomerGroupsAPIOutGroup[] groupField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class getCustomerGroupsAPIOutGroup {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string groupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }

        private string groupNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string groupType {
            get {
                return this.groupTypeField;
            }
            set {
                this.groupTypeField = value;
            }
        }

        private string groupTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string groupRabatValue {
            get {
                return this.groupRabatValueField;
            }
            set {
                this.groupRabatValueField = value;
            }
        }

        private string groupRabatValueField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string groupDateTo {
            get {
                return this.groupDateToField;
            }
            set {
                this.groupDateToField = value;
            }
        }

        private string groupDateToField;

        [System.Xml.Serialization.XmlElementAttribute("groupMember", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public groupGroupMember[] groupMember {
            get {
                return this.groupMemberField;
            }
            set {
                this.groupMemberField = value;
            }
        }

        private groupGroupMember[] groupMemberField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class groupGroupMember {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memberName {
            get {
                return this.memberNameField;
            }
            set {
                this.memberNameField = value;
            }
        }

        private string memberNameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memberMsisdn {
            get {
                return this.memberMsisdnField;
            }
            set {
                this.memberMsisdnField = value;
            }
        }

        private string memberMsisdnField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memberCommitment {
            get {
                return this.memberCommitmentField;
            }
            set {
                this.memberCommitmentField = value;
            }
        }

        private string memberCommitmentField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string memberBonusCommitment {
            get {
                return this.memberBonusCommitmentField;
            }
            set {
                this.memberBonusCommitmentField = value;
            }
        }

        private string memberBonusCommitmentField;
    }
}
