namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {	
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace="ws.ocpApiDataServices", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public partial class verifyCustomerNumberAPIOut {
		
		private string customerTypeField;
		
		private string authenticationTypeField;
		
		private string userKeyField;
		
		private Result resultField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string customerType {
			get {
				return this.customerTypeField;
			}
			set {
				this.customerTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string authenticationType {
			get {
				return this.authenticationTypeField;
			}
			set {
				this.authenticationTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string userKey {
			get {
				return this.userKeyField;
			}
			set {
				this.userKeyField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
