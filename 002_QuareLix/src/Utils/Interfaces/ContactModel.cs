/*
 * Plain holder for a contact's number, display name and email, with no validation.
 */
namespace QuareLix.Utils.Interfaces
{
	public class ContactModel
	{
		public string Number { get; set; }

		public string DisplayName { get; set; }

		public string Email { get; set; }
	}
}
