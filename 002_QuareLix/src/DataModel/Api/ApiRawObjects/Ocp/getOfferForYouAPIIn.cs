namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {	
	
	[System.Xml.Serialization.XmlRootAttribute("getOfferForYouAPIIn", Namespace="ws.ocpApiDataServices", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public partial class getOfferForYouAPIIn {
		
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
}
