namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {	
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace="ws.ocpApiDataServices", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public partial class resetPasswordAPIOut {
		
		private verificationMethodType[] verificationMethodField;
		
		private Result resultField;
		
		[System.Xml.Serialization.XmlElementAttribute("verificationMethod", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public verificationMethodType[] verificationMethod {
			get {
				return this.verificationMethodField;
			}
			set {
				this.verificationMethodField = value;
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

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "ws.ocpApiDataServices")]
	public enum verificationMethodType {

		EMAIL,

		SMS,

		PIN,
	}
}
