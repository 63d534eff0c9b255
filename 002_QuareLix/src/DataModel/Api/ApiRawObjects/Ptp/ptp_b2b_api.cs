namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class invoices {
        
        private string accountIdField;
        
        private invoice invoiceField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public invoice invoice {
            get {
                return this.invoiceField;
            }
            set {
                this.invoiceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class invoice {
        
        private string numberField;
        
        private string idField;
        
        private string typeField;
        
        private string issueDateField;
        
        private string paymentDueDateField;
        
        private string grossAmountField;
        
        private string dueAmountField;
        
        private string paidField;
        
        private string isDuplicateField;
        
        private string[] paymentDateField;
        
        private string eInvoiceField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string issueDate {
            get {
                return this.issueDateField;
            }
            set {
                this.issueDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string paymentDueDate {
            get {
                return this.paymentDueDateField;
            }
            set {
                this.paymentDueDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string grossAmount {
            get {
                return this.grossAmountField;
            }
            set {
                this.grossAmountField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string dueAmount {
            get {
                return this.dueAmountField;
            }
            set {
                this.dueAmountField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string paid {
            get {
                return this.paidField;
            }
            set {
                this.paidField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string isDuplicate {
            get {
                return this.isDuplicateField;
            }
            set {
                this.isDuplicateField = value;
            }
        }
        
        [XmlElementAttribute("paymentDate", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string[] paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string eInvoice {
            get {
                return this.eInvoiceField;
            }
            set {
                this.eInvoiceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class paymentDate {
        
        private string startDateField;
        
        private string endDateField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class invoiceDueAmount {
        
        private string startAmountField;
        
        private string endAmountField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startAmount {
            get {
                return this.startAmountField;
            }
            set {
                this.startAmountField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endAmount {
            get {
                return this.endAmountField;
            }
            set {
                this.endAmountField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class invoicePaymentDueDate {
        
        private string startDateField;
        
        private string endDateField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class invoiceIssueDate {
        
        private string startDateField;
        
        private string endDateField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class invoicesFilter {
        
        private string[] invoiceTypesField;
        
        private invoiceIssueDate invoiceIssueDateField;
        
        private invoicePaymentDueDate invoicePaymentDueDateField;
        
        private invoiceDueAmount invoiceDueAmountField;
        
        private string[] invoicePaymentStatusField;
        
        private paymentDate paymentDateField;
        
        [XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] invoiceTypes {
            get {
                return this.invoiceTypesField;
            }
            set {
                this.invoiceTypesField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public invoiceIssueDate invoiceIssueDate {
            get {
                return this.invoiceIssueDateField;
            }
            set {
                this.invoiceIssueDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public invoicePaymentDueDate invoicePaymentDueDate {
            get {
                return this.invoicePaymentDueDateField;
            }
            set {
                this.invoicePaymentDueDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public invoiceDueAmount invoiceDueAmount {
            get {
                return this.invoiceDueAmountField;
            }
            set {
                this.invoiceDueAmountField = value;
            }
        }
        
        [XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public string[] invoicePaymentStatus {
            get {
                return this.invoicePaymentStatusField;
            }
            set {
                this.invoicePaymentStatusField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public paymentDate paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class dictItem {
        
        private dictField[] dictFieldField;
        
        [XmlElementAttribute("dictField", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public dictField[] dictField {
            get {
                return this.dictFieldField;
            }
            set {
                this.dictFieldField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class dictField {
        
        private string fieldNameField;
        
        private string fieldValueField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class customerPin {
        
        private string typeField;
        
        private string lockField;
        
        private string selectedField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string @lock {
            get {
                return this.lockField;
            }
            set {
                this.lockField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selected {
            get {
                return this.selectedField;
            }
            set {
                this.selectedField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class usageBalance {
        
        private string updateDateField;
        
        private string unitTypeField;
        
        private string unitTypeDescriptionField;
        
        private string unitTotalUsageField;
        
        private string remainingUnitValueField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string updateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unitType {
            get {
                return this.unitTypeField;
            }
            set {
                this.unitTypeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unitTypeDescription {
            get {
                return this.unitTypeDescriptionField;
            }
            set {
                this.unitTypeDescriptionField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unitTotalUsage {
            get {
                return this.unitTotalUsageField;
            }
            set {
                this.unitTotalUsageField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string remainingUnitValue {
            get {
                return this.remainingUnitValueField;
            }
            set {
                this.remainingUnitValueField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class usageSummary {
        
        private string numberOfCallsField;
        
        private string numberOfUnitsField;
        
        private string totalDurationField;
        
        private string totalGrossCostField;
        
        private string totalNetCostField;
        
        private string callTypeField;
        
        private string callTypeDescriptionField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberOfCalls {
            get {
                return this.numberOfCallsField;
            }
            set {
                this.numberOfCallsField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numberOfUnits {
            get {
                return this.numberOfUnitsField;
            }
            set {
                this.numberOfUnitsField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string totalDuration {
            get {
                return this.totalDurationField;
            }
            set {
                this.totalDurationField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string totalGrossCost {
            get {
                return this.totalGrossCostField;
            }
            set {
                this.totalGrossCostField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string totalNetCost {
            get {
                return this.totalNetCostField;
            }
            set {
                this.totalNetCostField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string callType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string callTypeDescription {
            get {
                return this.callTypeDescriptionField;
            }
            set {
                this.callTypeDescriptionField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class contractDocumentsData {
        
        private string documentUrlField;
        
        private string templateTypeField;
        
        private string statusField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string documentUrl {
            get {
                return this.documentUrlField;
            }
            set {
                this.documentUrlField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string templateType {
            get {
                return this.templateTypeField;
            }
            set {
                this.templateTypeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class contractDocumentsDates {
        
        private string startDateField;
        
        private string endDateField;
        
        private string serviceActivationDateField;
        
        private string signDateField;
        
        private string billStartDateField;
        
        private string billEndDateField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string serviceActivationDate {
            get {
                return this.serviceActivationDateField;
            }
            set {
                this.serviceActivationDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string signDate {
            get {
                return this.signDateField;
            }
            set {
                this.signDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string billStartDate {
            get {
                return this.billStartDateField;
            }
            set {
                this.billStartDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string billEndDate {
            get {
                return this.billEndDateField;
            }
            set {
                this.billEndDateField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class productFilter {
        
        private string productIdField;
        
        private string productTypeField;
        
        private string additionalTypeField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string additionalType {
            get {
                return this.additionalTypeField;
            }
            set {
                this.additionalTypeField = value;
            }
        }
    }

    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class attributes {
        
        private attribute[] attributesField;
        
        [XmlElementAttribute("attribute", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public QuareLix.DataModel.Api.ApiRawObjects.Ptp.attribute[] attribute {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class contact {
        
        private string phoneNoField;
        
        private string mobilePhoneNoField;
        
        private string workPhoneNoField;
        
        private string descriptionField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string phoneNo {
            get {
                return this.phoneNoField;
            }
            set {
                this.phoneNoField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string mobilePhoneNo {
            get {
                return this.mobilePhoneNoField;
            }
            set {
                this.mobilePhoneNoField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string workPhoneNo {
            get {
                return this.workPhoneNoField;
            }
            set {
                this.workPhoneNoField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class payment {
        
        private string paymentIdField;
        
        private string invoiceIdField;
        
        private string paymentDateField;
        
        private string allocatedAmountField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string invoiceId {
            get {
                return this.invoiceIdField;
            }
            set {
                this.invoiceIdField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paymentDate {
            get {
                return this.paymentDateField;
            }
            set {
                this.paymentDateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string allocatedAmount {
            get {
                return this.allocatedAmountField;
            }
            set {
                this.allocatedAmountField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class payments {
        
        private string accountIdField;
        
        private payment[] paymentField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        [XmlElementAttribute("payment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public payment[] payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class orderedItem {
        
        private string idField;
        
        private string nameField;
        
        private string instanceIdField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string instanceId {
            get {
                return this.instanceIdField;
            }
            set {
                this.instanceIdField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class order {
        
        private string numberField;
        
        private string typeField;
        
        private string subtypeField;
        
        private string descriptionField;
        
        private string statusField;
        
        private string omStatusField;
        
        private string omStatusDescriptionField;
        
        private string dateField;
        
        private string orderSourceField;
        
        private string isResignationField;
        
        private orderedItem[] itemsField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subtype {
            get {
                return this.subtypeField;
            }
            set {
                this.subtypeField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string omStatus {
            get {
                return this.omStatusField;
            }
            set {
                this.omStatusField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string omStatusDescription {
            get {
                return this.omStatusDescriptionField;
            }
            set {
                this.omStatusDescriptionField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public string orderSource {
            get {
                return this.orderSourceField;
            }
            set {
                this.orderSourceField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string isResignation {
            get {
                return this.isResignationField;
            }
            set {
                this.isResignationField = value;
            }
        }
        
        [XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public orderedItem[] items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://www.tp.pl/ecareapi")]
    public class entity {
        
        private string idField;
        
        private string valueField;
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
