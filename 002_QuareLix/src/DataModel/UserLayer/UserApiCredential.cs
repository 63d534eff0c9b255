/*
 * Gathers one user's request, verification and access tokens plus their login, with a result that
 * stays OTHER until assigned.
 */
namespace QuareLix.DataModel.UserLayer
{
	public class UserApiCredential
	{
		public RequestTokens mRequestTokens;
		public UserLoginPass mUserLoginPassword;
		public VeryfiTokens mVeryfiTokens;
		public AccessTokens mAccessTokens;
		public AuthorizationResult mResult = AuthorizationResult.OTHER;

		public string mInternalErrorDesc;
	}
}
