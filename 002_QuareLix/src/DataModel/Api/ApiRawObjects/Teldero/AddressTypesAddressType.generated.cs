namespace QuareLix.DataModel.Api.ApiRawObjects.Teldero
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="api.orange.pl")]
	public enum addressTypesAddressType
	{
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("1")]
		Item1,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("2")]
		Item2,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("3")]
		Item3,
		
		/// <remarks/>
		[System.Xml.Serialization.XmlEnumAttribute("4")]
		Item4,
		
		/// <remarks/>
		ContractHolder = Item1,
	}
}
