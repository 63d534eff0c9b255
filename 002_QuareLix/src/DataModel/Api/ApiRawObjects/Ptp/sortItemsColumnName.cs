namespace QuareLix.DataModel.Api.ApiRawObjects.Ptp
{
  using System.Xml.Serialization;

  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.operator.example/ecareapi")]
  public enum sortItemsColumnName
  {      
      callDate,
      
      callType,
      
      callDuration,
      
      sortType,
  }
}
