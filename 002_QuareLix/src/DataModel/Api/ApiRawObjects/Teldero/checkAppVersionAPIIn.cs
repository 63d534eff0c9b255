namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="api.mobile-operator.example")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="api.mobile-operator.example", IsNullable=false)]
	public partial class checkAppVersionAPIIn {
		
		private @object objectField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public @object @object {
			get {
				return this.objectField;
			}
			set {
				this.objectField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="api.mobile-operator.example")]
	public partial class @object {
		
		private auth[] authField;
		
		private string appVersionField;
		
		private string platformField;
		
		private string checkSumField;
		
		private string msisdnField;
		
		private string magnumMSISDNField;

		private string getLPPointsField;

		[System.Xml.Serialization.XmlElementAttribute("auth", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public auth[] auth {
			get {
				return this.authField;
			}
			set {
				this.authField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string appVersion {
			get {
				return this.appVersionField;
			}
			set {
				this.appVersionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string platform {
			get {
				return this.platformField;
			}
			set {
				this.platformField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string checkSum {
			get {
				return this.checkSumField;
			}
			set {
				this.checkSumField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string msisdn {
			get {
				return this.msisdnField;
			}
			set {
				this.msisdnField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string magnumMSISDN {
			get {
				return this.magnumMSISDNField;
			}
			set {
				this.magnumMSISDNField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string getLPPoints {
			get {
				return this.getLPPointsField;
			}
			set {
				this.getLPPointsField = value;
			}
		}
	}
	

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="api.mobile-operator.example")]
	public partial class auth {
		
		private string authNameField;
		
		private authAuthType authTypeField;
		
		private string authValueField;
		
		private authIsBlocked isBlockedField;

		private bool isBlockedFieldSpecified;

		private string blockedInfoField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string authName {
			get {
				return this.authNameField;
			}
			set {
				this.authNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public authAuthType authType {
			get {
				return this.authTypeField;
			}
			set {
				this.authTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string authValue {
			get {
				return this.authValueField;
			}
			set {
				this.authValueField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public authIsBlocked isBlocked {
			get {
				return this.isBlockedField;
			}
			set {
				this.isBlockedField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool isBlockedSpecified {
			get {
				return this.isBlockedFieldSpecified;
			}
			set {
				this.isBlockedFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string blockedInfo {
			get {
				return this.blockedInfoField;
			}
			set {
				this.blockedInfoField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
	public enum authAuthType {

		sms,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "api.mobile-operator.example")]
	public enum authIsBlocked {

		yes,

		no,
	}
}
