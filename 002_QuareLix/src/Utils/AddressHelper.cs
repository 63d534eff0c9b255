using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;

namespace QuareLix.Utils
{
	public static class AddressHelper
	{
		public static string CreateAddressString(this address addr)
		{
			var streetLine = new List<string>
			{
				addr.streetType,
				addr.street,
				addr.house,
				string.IsNullOrWhiteSpace(addr.house) || string.IsNullOrWhiteSpace(addr.flat) ? string.Empty : "/",
				addr.flat
			};
			var addressLine = new List<string>
			{
				addr.zip,
				addr.city
			};

			var strStreetLine = string.Join(" ", streetLine).Trim();
			// A ", " goes in only when the street line is over 9 characters and zip or city is
			// present. A shorter non-empty street line is separated from them by a space.
			return strStreetLine +
			       (strStreetLine.Length > 0 && string.Join(" ", addressLine).Trim().Length > 0 ? (strStreetLine.Length > 9 ? ", " : " ") : string.Empty) +
			       string.Join(" ", addressLine).Trim();
		}
	}
}
