using System.Xml.Serialization;

namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
    public class getUsagesAPIIn {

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
        public string dateFrom {
            get {
                return this.dateFromField;
            }
            set {
                this.dateFromField = value;
            }
        }

        private string dateFromField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dateTo {
            get {
                return this.dateToField;
            }
            set {
                this.dateToField = value;
            }
        }

        private string dateToField;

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
        public bool usages {
            get {
                return this.usagesField;
            }
            set {
                this.usagesField = value;
            }
        }

        private bool usagesField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool usagesSpecified {
            get {
                return this.usagesFieldSpecified;
            }
            set {
                this.usagesFieldSpecified = value;
            }
        }

        private bool usagesFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packet packet {
            get {
                return this.packetField;
            }
            set {
                this.packetField = value;
            }
        }

        private packet packetField;

        [System.Xml.Serialization.XmlElementAttribute("sortOrder", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public usageOrder[] sortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }

        private usageOrder[] sortOrderField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public appliedFilters appliedFilters {
            get {
                return this.appliedFiltersField;
            }
            set {
                this.appliedFiltersField = value;
            }
        }

        private appliedFilters appliedFiltersField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class packet {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int maxRows {
            get {
                return this.maxRowsField;
            }
            set {
                this.maxRowsField = value;
            }
        }

        private int maxRowsField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }

        private int numberField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public packetCountAll countAll {
            get {
                return this.countAllField;
            }
            set {
                this.countAllField = value;
            }
        }

        private packetCountAll countAllField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int allRows {
            get {
                return this.allRowsField;
            }
            set {
                this.allRowsField = value;
            }
        }

        private int allRowsField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum packetCountAll {

        yes,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class usageOrder {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public usageOrderName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        private usageOrderName nameField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public usageOrderOrder order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }

        private usageOrderOrder orderField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int orderPrority {
            get {
                return this.orderProrityField;
            }
            set {
                this.orderProrityField = value;
            }
        }

        private int orderProrityField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderProritySpecified {
            get {
                return this.orderProrityFieldSpecified;
            }
            set {
                this.orderProrityFieldSpecified = value;
            }
        }

        private bool orderProrityFieldSpecified;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum usageOrderName {

        trxDate,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
    public enum usageOrderOrder {

        DESC,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class appliedFilters {

        [System.Xml.Serialization.XmlElementAttribute("usageFilter", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] usageFilter {
            get {
                return this.usageFilterField;
            }
            set {
                this.usageFilterField = value;
            }
        }

        private string[] usageFilterField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public valueFilter valueFilter {
            get {
                return this.valueFilterField;
            }
            set {
                this.valueFilterField = value;
            }
        }

        private valueFilter valueFilterField;

        [System.Xml.Serialization.XmlElementAttribute("destNetFilter", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] destNetFilter {
            get {
                return this.destNetFilterField;
            }
            set {
                this.destNetFilterField = value;
            }
        }

        private string[] destNetFilterField;

        [System.Xml.Serialization.XmlElementAttribute("numberFilter", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] numberFilter {
            get {
                return this.numberFilterField;
            }
            set {
                this.numberFilterField = value;
            }
        }

        private string[] numberFilterField;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
    public class valueFilter {

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double lowerAmount {
            get {
                return this.lowerAmountField;
            }
            set {
                this.lowerAmountField = value;
            }
        }

        private double lowerAmountField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowerAmountSpecified {
            get {
                return this.lowerAmountFieldSpecified;
            }
            set {
                this.lowerAmountFieldSpecified = value;
            }
        }

        private bool lowerAmountFieldSpecified;
    }
}
