namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {	
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace="ws.ocpApiDataServices", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public partial class resetPasswordAPIIn {
		
		private string identificationField;
		
		private string verificationMethodField;
		
		private string newPasswordField;
		
		private string verificationCodeField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string identification {
			get {
				return this.identificationField;
			}
			set {
				this.identificationField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string newPassword {
			get {
				return this.newPasswordField;
			}
			set {
				this.newPasswordField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string verificationMethod {
			get {
				return this.verificationMethodField;
			}
			set {
				this.verificationMethodField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string verificationCode {
			get {
				return this.verificationCodeField;
			}
			set {
				this.verificationCodeField = value;
			}
		}
		
		public bool ShouldSerializenewPassword() {
			return !string.IsNullOrWhiteSpace(newPassword);
		}
		
		public bool ShouldSerializeverificationCode() {
			return !string.IsNullOrWhiteSpace(verificationCode);
		}
		
		public bool ShouldSerializeverificationMethod() {
			return !string.IsNullOrWhiteSpace(verificationMethod);
		}
	}
}
