/*
 * Pairs a request token with its verification token, both public fields set by the constructor.
 */
namespace QuareLix.DataModel.UserLayer
{
	public class VeryfiTokens
	{
		public string mRequestToken;
		public string mVeryfiToken;

		public VeryfiTokens(string requestToken, string veryfiToken)
		{
			mRequestToken = requestToken;
			mVeryfiToken = veryfiToken;
		}
	}	
}
