namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {	
	
	[System.Xml.Serialization.XmlRootAttribute(Namespace="ws.ocpApiDataServices", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public partial class verifyCustomerNumberAPIIn {
		
		private string identificationNumberField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string identificationNumber {
			get {
				return this.identificationNumberField;
			}
			set {
				this.identificationNumberField = value;
			}
		}
	}
}
