namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	public partial class Result {
		
		private string errorCodeField;
		
		private string errorDescField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string errorCode {
			get {
				return this.errorCodeField;
			}
			set {
				this.errorCodeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string errorDesc {
			get {
				return this.errorDescField;
			}
			set {
				this.errorDescField = value;
			}
		}
	}
	

	
	[System.Xml.Serialization.XmlRootAttribute("getCustomerTypeAPIOut", Namespace="ws.ocpApiDataServices", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public partial class GetCustomerTypeAPIOut {
		
		private string customerTypeField;
		
		private string techIdField;
		
		private Result resultField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string customerType {
			get {
				return this.customerTypeField;
			}
			set {
				this.customerTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string techId {
			get {
				return this.techIdField;
			}
			set {
				this.techIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Result result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
	}
}
