/*
 * Keeps a login and a password; the password is stored only in its EncryptString form and passed
 * through DecryptString on each read.
 */
namespace QuareLix.DataModel.UserLayer
{
	public class UserLoginPass
	{
		public string mLogin { get; set; }
		public string mPassword
		{
			get { return _password.DecryptString(); }
			set { _password = value.EncryptString(); }
		}
		string _password = string.Empty;

		public UserLoginPass(string login, string password)
		{
			mLogin = login;
			mPassword = password;
		}
	}
}
