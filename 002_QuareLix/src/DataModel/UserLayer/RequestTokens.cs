/*
 * Pairs a request token with its secret, both public fields set by the constructor.
 */
namespace QuareLix.DataModel.UserLayer
{
	public class RequestTokens
	{
		public string mRequestToken;
		public string mSecretToken;

		public RequestTokens(string requestToken, string secretToken)
		{
			mRequestToken = requestToken;
			mSecretToken = secretToken;
		}
	}
}
