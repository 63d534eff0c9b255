namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp {
	using System.Xml.Serialization;
	

		
	[System.Xml.Serialization.XmlRootAttribute(IsNullable = false, Namespace = "http://www.landline-operator.example/ecareapi")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
	public partial class createCustomerAccountAPIOut {
		
		private result resultField;
		
		private formInput[] inputsField;
		
		private formAssent[] assentsField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public result result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("inputs", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public formInput[] inputs {
			get {
				return this.inputsField;
			}
			set {
				this.inputsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("assents", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public formAssent[] assents {
			get {
				return this.assentsField;
			}
			set {
				this.assentsField = value;
			}
		}
	}
}
