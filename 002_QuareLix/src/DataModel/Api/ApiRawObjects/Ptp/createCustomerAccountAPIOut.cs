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

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
	public class formInput {

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}

		private string nameField;

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}

		private string valueField;

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}

		private string descriptionField;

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

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string required {
			get {
				return this.requiredField;
			}
			set {
				this.requiredField = value;
			}
		}

		private string requiredField;
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.landline-operator.example/ecareapi")]
	public class formAssent {

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}

		private string idField;

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string value {
			get {
				return this.valueField;
			}
			set {
				this.valueField = value;
			}
		}

		private string valueField;

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string description {
			get {
				return this.descriptionField;
			}
			set {
				this.descriptionField = value;
			}
		}

		private string descriptionField;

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

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string required {
			get {
				return this.requiredField;
			}
			set {
				this.requiredField = value;
			}
		}

		private string requiredField;
	}
}
