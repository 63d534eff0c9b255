/*
 * Removes either one User or a List<User> from the device. For each user it deletes the saved
 * avatar file, asks the push gateway to drop the uploaded advertising id, and removes the user
 * through IUserManager, then clears the active user. Notifications, the alert task and the badge
 * are reset for a single user only when it is an active mobile account, but always for a list. A
 * null object changes nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils.Interfaces;
using PCLStorage;
using Xamarin.Forms;

namespace QuareLix.Utils
{
	static class UserCommons
	{
		public static async Task RemoveUserAsync(object userObject, IUserManager userManager,
			IApiInterface apiInterface)
		{
			if (userObject != null)
			{
				if (userObject is User)
				{
					var userToRemove = userObject as User;
					var avatarFile = await HelperMethods.GetSavedAvatarFile(userToRemove.mId.ToString());
					if (avatarFile != null)
						await avatarFile.DeleteAsync();
					
					CleanupAdvertisingSettingsOnLogout(userToRemove, apiInterface);

					if (userToRemove.mUserType == UserType.MOBILE &&
					    userToRemove.mActiveAccount)
					{
						BackgroundTaskHelper.RemoveSystemNotifications();
						BackgroundTaskHelper.UnregisterAlertTask();
						// DependencyService.Get returns null when no implementation is registered,
						// and the ?. then skips the badge reset.
						DependencyService.Get<IBadgeManager>()?.PrepareBadge(0);
					}

					await userManager.RemoveUser(userToRemove.mId);
				}
				else if (userObject is List<User>)
				{
					var usersToRemove = userObject as List<User>;

					BackgroundTaskHelper.RemoveSystemNotifications();
					BackgroundTaskHelper.UnregisterAlertTask();
					DependencyService.Get<IBadgeManager>()?.PrepareBadge(0);
					
					await CleanupUsers(userManager, apiInterface, usersToRemove);
				}

				// Runs for any non-null input, including an object of a type that matched neither
				// branch.
				userManager.ActiveUser = null;
			}
		}

		private static async Task CleanupUsers(IUserManager userManager, IApiInterface apiInterface, List<User> usersToRemove)
		{
			if (usersToRemove == null)
			{ return; }
			
			foreach (var userToRemove in usersToRemove)
			{
				// Null entries are skipped so that the rest of the list is still processed.
				if (userToRemove == null)
				{ continue; }

				CleanupAdvertisingSettingsOnLogout(userToRemove, apiInterface);
				
				var avatarFile = await HelperMethods.GetSavedAvatarFile(userToRemove.mId.ToString());
				if (avatarFile != null)
					await avatarFile.DeleteAsync();

				await userManager.RemoveUser(userToRemove.mId);
			}
		}
		
		private static void CleanupAdvertisingSettingsOnLogout(User user, IApiInterface apiInterface)
		{
			// Removal in Push Gateway
			if (user?.mAdvertisingEnabled == true && !string.IsNullOrEmpty(user.mUploadedAdvertisingId) &&
			    user.mUserType == UserType.MOBILE)
			{
				// The value returned by GetData is not used.
				apiInterface.GetData(ManageDeviceIdBase.CreateAdvertisingIdRequest(user.mUserType,
					user.mUploadedAdvertisingId, ManageAction.Remove));
			}
		}
	}
}
