/*
 * Tells a login page which screen type to show and how it was reached; both values are fixed at
 * construction.
 */
using QuareLix.DataModel;

namespace QuareLix.Navigation.Bundle
{
	public class LoginBundle : NavigationBundle
	{

		public LoginScreenType LoginType { get; private set; }

		public LoginPageNavigationType PageNavigationType { get; private set; }


		/// <summary>
		/// With this constructor, LoginType keeps the default value of the LoginScreenType enum.
		/// </summary>
		public LoginBundle(LoginPageNavigationType pageNavigationType)
		{
			PageNavigationType = pageNavigationType;
		}

		/// <summary>
		/// When pageNavigationType is omitted it becomes START.
		/// </summary>
		public LoginBundle(LoginScreenType loginType, LoginPageNavigationType pageNavigationType = LoginPageNavigationType.START)
		{
			LoginType = loginType;
			PageNavigationType = pageNavigationType;
		}
	}
}
