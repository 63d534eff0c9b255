namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {
	using System.Xml.Serialization;
	

		
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Xml.Serialization.XmlRootAttribute("getCustomerTypeAPIIn", Namespace="ws.ocpApiDataServices", IsNullable=false)]
	public partial class GetCustomerTypeAPIIn {
		
		private Object objectField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Object @object {
			get {
				return this.objectField;
			}
			set {
				this.objectField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	public partial class Object {
		
		private string appVersionField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string appVersion {
			get {
				return this.appVersionField;
			}
			set {
				this.appVersionField = value;
			}
		}
	}
}
