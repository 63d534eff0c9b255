namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="api.mobile-operator.example")]
	public partial class accountDate {
		
		private string dateNameField;
		
		private string valueField;
		
		private string apiCodeField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string dateName {
			get {
				return this.dateNameField;
			}
			set {
				this.dateNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string apiCode {
			get {
				return this.apiCodeField;
			}
			set {
				this.apiCodeField = value;
			}
		}
	}
	

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="api.mobile-operator.example")]
	public partial class uniqueData {
		
		private string osVersionField;
		
		private string uniqueDataTypeField;
		
		private string uniqueIdField;
		
		private string uniqueDataPayloadField;
		
		private string uniqueDataActionField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string osVersion {
			get {
				return this.osVersionField;
			}
			set {
				this.osVersionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string uniqueDataType {
			get {
				return this.uniqueDataTypeField;
			}
			set {
				this.uniqueDataTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string uniqueId {
			get {
				return this.uniqueIdField;
			}
			set {
				this.uniqueIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string uniqueDataPayload {
			get {
				return this.uniqueDataPayloadField;
			}
			set {
				this.uniqueDataPayloadField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string uniqueDataAction {
			get {
				return this.uniqueDataActionField;
			}
			set {
				this.uniqueDataActionField = value;
			}
		}
	}
	

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="api.mobile-operator.example")]
	public partial class campaign {
		
		private string campaignIdField;
		
		private string titleField;
		
		private string descriptionField;
		
		private string urlField;
		
		private string urlNameField;
		
		private product productField;

		private string buttonNameField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string campaignId {
			get {
				return this.campaignIdField;
			}
			set {
				this.campaignIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string title {
			get {
				return this.titleField;
			}
			set {
				this.titleField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string url {
			get {
				return this.urlField;
			}
			set {
				this.urlField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string urlName {
			get {
				return this.urlNameField;
			}
			set {
				this.urlNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public product product {
			get {
				return this.productField;
			}
			set {
				this.productField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string buttonName {
			get {
				return this.buttonNameField;
			}
			set {
				this.buttonNameField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "api.mobile-operator.example", IsNullable = false)]
	public class checkAppVersionAPIOut {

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
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "api.mobile-operator.example")]
	public class result {

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string errorCode {
			get {
				return this.errorCodeField;
			}
			set {
				this.errorCodeField = value;
			}
		}

		private string errorCodeField;

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string errorDesc {
			get {
				return this.errorDescField;
			}
			set {
				this.errorDescField = value;
			}
		}

		private string errorDescField;

		[System.Xml.Serialization.XmlElementAttribute("auth", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public auth[] auth {
			get {
				return this.authField;
			}
			set {
				this.authField = value;
			}
		}

		private auth[] authField;
	}
}
