/*
 * Holds how the registration page was reached and an optional registration number, both fixed at
 * construction.
 */
using QuareLix.DataModel;

namespace QuareLix.Navigation.Bundle
{
	public class RegistrationBundle : NavigationBundle
	{
		public RegistrationPageNavigationType PageNavigationType { get; private set; }

        public string RegistrationNumber { get; private set; }

        /// <summary>
        /// registrationNumber defaults to null, so callers without a number may leave it out.
        /// </summary>
        public RegistrationBundle(RegistrationPageNavigationType pageNavigationType, string registrationNumber = null)
		{
			PageNavigationType = pageNavigationType;
		    RegistrationNumber = registrationNumber;
        }
	}
}
