/*
 * Abstract base that declares platform-specific operations a subclass must supply. It covers app
 * version and version updates, clipboard, HTML stripping, settings screens, animation and device
 * identifiers, barcode scanning, user pictures, offer sharing, and device type.
 */
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace QuareLix.Utils.Interfaces
{
	public abstract class IPlatformUtils
	{
		public enum DeviceType
		{
			Droid,
			iOS
		}

		public abstract string GetVersion();
		public abstract string GetValueFromClipBoard();
		public abstract string StripHTML(string inputString);
		public abstract int GetVersionNumber();
		public abstract void ShowAppSettings();
		public abstract void ShowPhoneSettings();
		public abstract void ShowSecuritySetting();
		/// <summary>
		/// Receives the database, the user manager and the previous app version number, so an
		/// implementation can act on an upgrade.
		/// </summary>
		public abstract void HandleVersionUpdate(IDataBase dataBase, IUserManager userManager, int prevAppVersion);
		public abstract bool GetIsAnimationEnable();
		public abstract bool CopyToClipboard(string valueToCopy);
		public abstract Task<string> GetSIMId();
		public abstract Task<string> ScanBarcode();
		public abstract Task<string> GetDeviceToken();
		public abstract Task<string> GetAdvertisingId();
		/// <summary>
		/// With no arguments, this asks for the small picture of no particular number and allows a
		/// default avatar.
		/// </summary>
		public abstract Task<ImageSource> GetUserPictureAsync(string number = null, bool isBigPhoto = false, bool defaultAvatar = true);
		public abstract Task ShareOffer(string title, string text, string pathName);
		public abstract DeviceType GetDeviceType();
	}
}
