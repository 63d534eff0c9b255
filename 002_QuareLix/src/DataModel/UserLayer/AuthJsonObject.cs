/*
 * Maps the JSON keys "error" and "error_description" of an error reply onto two string properties.
 */
using System.Runtime.Serialization;

namespace QuareLix.DataModel.UserLayer
{
	[DataContract]
	public class AuthJsonObject
	{
		[DataMember(Name = "error")]
		public string mError { get; set; }

		[DataMember(Name = "error_description")]
		public string mErrorDescription { get; set; }
	}
}
