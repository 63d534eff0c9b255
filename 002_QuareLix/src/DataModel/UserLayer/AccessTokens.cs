/*
 * Holds an access token and its secret as a pair, both set through the constructor.
 */
namespace QuareLix.DataModel.UserLayer
{
	public class AccessTokens
	{
		public string mAccessToken;
		public string mSecretToken;

		public AccessTokens(string accessToken, string secretToken)
		{
			mAccessToken = accessToken;
			mSecretToken = secretToken;
		}
	}
}
