namespace QuareLix.DataModel.Api.ApiRawObjects.Ocp {
	using System.Xml.Serialization;

		
	[System.Xml.Serialization.XmlRootAttribute("getOfferForYouAPIOut", Namespace="ws.ocpApiDataServices", IsNullable=false)]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	public partial class getOfferForYouAPIOut {
		
		private Result resultField;
		
		private eCareOffers[] eCareOffersField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Result result {
			get {
				return this.resultField;
			}
			set {
				this.resultField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("eCareOffers", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public eCareOffers[] eCareOffers {
			get {
				return this.eCareOffersField;
			}
			set {
				this.eCareOffersField = value;
			}
		}
	}
	

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	public partial class eCareOffers {
		
		private string bannerIdField;
		
		private string offerPictureField;
		
		private string offerDescriptionField;
		
		private string terminalPriceField;
		
		private templateType templateField;
		
		private string monthlyPaymentField;
		
		private string marketField;
		
		private string offerNameField;
		
		private string processTypeField;
		
		private string phoneIdField;
		
		private string phonePictureField;
		
		private string phoneNameField;
		
		private string ratePlanField;
		
		private string loyaltyField;
		
		private string offerField;
		
		private string commitmentParameterDescriptionField;
		
		private string commitmentParameterPictureField;
		
		private commitmentParameters[] commitmentParametersField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string bannerId {
			get {
				return this.bannerIdField;
			}
			set {
				this.bannerIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string offerName {
			get {
				return this.offerNameField;
			}
			set {
				this.offerNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string offerPicture {
			get {
				return this.offerPictureField;
			}
			set {
				this.offerPictureField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string offerDescription {
			get {
				return this.offerDescriptionField;
			}
			set {
				this.offerDescriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public templateType template {
			get {
				return this.templateField;
			}
			set {
				this.templateField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string terminalPrice {
			get {
				return this.terminalPriceField;
			}
			set {
				this.terminalPriceField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string monthlyPayment {
			get {
				return this.monthlyPaymentField;
			}
			set {
				this.monthlyPaymentField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string market {
			get {
				return this.marketField;
			}
			set {
				this.marketField = value;
			}
		}

		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string processType {
			get {
				return this.processTypeField;
			}
			set {
				this.processTypeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string loyalty {
			get {
				return this.loyaltyField;
			}
			set {
				this.loyaltyField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string ratePlan {
			get {
				return this.ratePlanField;
			}
			set {
				this.ratePlanField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string offer {
			get {
				return this.offerField;
			}
			set {
				this.offerField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string phoneId {
			get {
				return this.phoneIdField;
			}
			set {
				this.phoneIdField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string phonePicture {
			get {
				return this.phonePictureField;
			}
			set {
				this.phonePictureField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string phoneName {
			get {
				return this.phoneNameField;
			}
			set {
				this.phoneNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string commitmentParameterDescription {
			get {
				return this.commitmentParameterDescriptionField;
			}
			set {
				this.commitmentParameterDescriptionField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string commitmentParameterPicture {
			get {
				return this.commitmentParameterPictureField;
			}
			set {
				this.commitmentParameterPictureField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("commitmentParameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public commitmentParameters[] commitmentParameters {
			get {
				return this.commitmentParametersField;
			}
			set {
				this.commitmentParametersField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="ws.ocpApiDataServices")]
	public partial class commitmentParameters {
		
		private string commitmentParameterNameField;
		
		private string commitmentParameterValueField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string commitmentParameterName {
			get {
				return this.commitmentParameterNameField;
			}
			set {
				this.commitmentParameterNameField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string commitmentParameterValue {
			get {
				return this.commitmentParameterValueField;
			}
			set {
				this.commitmentParameterValueField = value;
			}
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "ws.ocpApiDataServices")]
	public enum templateType {

		Static,
	}
}
