/*
 * Builds the lists of API requests the dashboard sends for the active user, and starts background
 * uploads of the device token and advertising id. GetInitialRequests asks only for contract data,
 * while GetDataRequests chooses the mobile or fixed-line set by user type. Every request goes
 * through AddDataRequest, which attaches auth info only to request types that failed earlier with
 * an auth-code error. CheckLocks fetches lock status only when the contract flags a
 * debt-collection lock. The ID helpers are not awaited and save state only after a response with
 * error code 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using QuareLix.Utils;
using QuareLix.Utils.Interfaces;
using ApiRawObjects = QuareLix.DataModel.Api.ApiRawObjects;

namespace QuareLix.Services
{
	public class DashboardDataService : IDashboardDataService
	{
		private IUserManager _userManager;
		private IApiInterface _apiInterface;
		private IPlatformUtils _platformUtils;

		public DashboardDataService(IUserManager userManager, IApiInterface apiInterface)
		{
			_userManager = userManager;
			_apiInterface = apiInterface;
			// Resolved through Xamarin.Forms DependencyService rather than passed in; used only
			// for the advertising id and device token lookups.
			_platformUtils = Xamarin.Forms.DependencyService.Get<IPlatformUtils>();
		}

		#region IDashboardDataService implementation

		public List<ApiBaseObject> GetInitialRequests(List<ApiBaseObject> pendingErrors, string authInfo = null)
		{
			var activeUserProduct = _userManager.ActiveUser.LastUsedUserProduct();
			var requests = new List<ApiBaseObject>();
			// Auth info reaches this request only if pendingErrors holds an entry of the same API
			// type.
			AddDataRequest(requests, pendingErrors, new GetContractData(activeUserProduct.mSecondApiId), authInfo);
			return requests;
		}

		public List<ApiBaseObject> GetDataRequests(List<ApiBaseObject> pendingErrors, string authInfo = null)
		{
			// If we have any pending errors, just refetch data which previously returned errors
			List<ApiBaseObject> previousErrors = (pendingErrors == null || !pendingErrors.Any()) ? null : pendingErrors.Where(x => x.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_CODE_REQUIRED || x.ApiDataError?.ErrorCode == ApiErrorCodes.AUTH_BAD_CODE).ToList();

			// previousErrors is null when nothing is pending and empty when pending errors carry
			// other codes; in both cases AddDataRequest strips auth from every request.
			switch (_userManager.ActiveUser.mUserType)
			{
				case UserType.MOBILE:
					return GetMobileDataRequests(previousErrors, authInfo);
				case UserType.FIX:
					return GetFixDataRequests(previousErrors, authInfo);
				default:
					// Any user type other than MOBILE and FIX throws here.
					throw new Exception("Unsupported user type");
			}
		}

		public async Task<GetLocksStatus> CheckLocks(GetContractData contractApi)
		{
			if (!contractApi.IsLockDebtCollection) return null;

			var activeUserProduct = _userManager.ActiveUser.LastUsedUserProduct();
			var locksResponse = await _apiInterface.GetData(new GetLocksStatus(activeUserProduct.mSecondApiId)) as GetLocksStatus;
			// && binds tighter than ||, so this returns null when there is no response, or when
			// the response has a non-zero error code and the contract data was not cached; a
			// failed lock response is still returned alongside cached contract data.
			if (locksResponse == null || locksResponse.ApiDataError.ErrorCode != 0 && !contractApi.ApiDataError.CachedData) return null;

			return locksResponse;
		}

		#endregion

		#region Private methods

		private List<ApiBaseObject> GetMobileDataRequests(List<ApiBaseObject> pendingErrors, string authInfo = null)
		{
			var activeUser = _userManager.ActiveUser;
			var activeUserProduct = activeUser.LastUsedUserProduct();
			// Prepaid users get only dashboard data and assents; the other branch adds contract
			// data, then either invoices and balance or cover pages.
			bool prepaid = _userManager.GetMobileContractType() == MobileContractType.Prepaid;
			var requests = new List<ApiBaseObject>();

			if (prepaid)
			{
				AddDataRequest(requests, pendingErrors, new GetDashboardData(activeUserProduct.mSecondApiId), authInfo);
				AddDataRequest(requests, pendingErrors, new GetAssents(activeUserProduct.mSecondApiId, ApiRawObjects.Teldero.getAssentsAPIInWithParams.no, true), authInfo);
			}
			else
			{
				AddDataRequest(requests, pendingErrors, new GetDashboardData(activeUserProduct.mSecondApiId), authInfo);

				// Contract data is added only if no request already in the list reports
				// M_GET_CONTRACT_DATA as its API type.
				if (requests.FirstOrDefault(x => x.GetApiType() == ApiDataTypes.M_GET_CONTRACT_DATA) == null)
					AddDataRequest(requests, pendingErrors, new GetContractData(activeUserProduct.mSecondApiId), authInfo);

				if (_userManager.ActiveUser.mIsMagnum)
				{
					// For Magnum users, invoices and balance are requested for the related fix id
					// instead of the mobile product id.
					AddDataRequest(requests, pendingErrors, new GetInvoices(new List<string>{ _userManager.ActiveUser.mMagnumReleatedFix }), authInfo);
					AddDataRequest(requests, pendingErrors, new GetBallance(new List<string>{ _userManager.ActiveUser.mMagnumReleatedFix }), authInfo);
				}
				else
				{
					AddDataRequest(requests, pendingErrors, new GetCoverPages(activeUserProduct.mSecondApiId), authInfo);
				}

				AddDataRequest(requests, pendingErrors, new GetAssents(activeUserProduct.mSecondApiId, ApiRawObjects.Teldero.getAssentsAPIInWithParams.no, true), authInfo);
			}

			AddDataRequest(requests, pendingErrors, new CheckAppVersion(activeUserProduct.mSecondApiId), authInfo);

			if (MOSetting.Notifications && MOSetting.NotificationsFromConfiguration && GetAlerts.mAskForAlerts && _userManager.ActiveUser != null)
			{
				// The static flag is cleared before the request is queued, so alerts are asked for
				// once until something sets the flag again.
				GetAlerts.mAskForAlerts = false;
				AddDataRequest(requests, pendingErrors, new GetAlerts(activeUserProduct.mSecondApiId), authInfo);
			}

			// These helpers send their own requests in the background; they are not in the list.
			HandleAdvertisingId(activeUser);
			HandleDeviceId(activeUser);

			return requests;
		}

		private List<ApiBaseObject> GetFixDataRequests(List<ApiBaseObject> pendingErrors, string authInfo = null)
		{
			var activeUser = _userManager.ActiveUser;
			// Falls back to the main API id of the first product; an empty product list throws
			// here.
			var activeUserProductId = (activeUser.mIsMagnum && activeUser.mUserType == UserType.MOBILE) ? activeUser.mMagnumReleatedFix : activeUser.mProductsList[0].mMainApiId;
			
			var requests = new List<ApiBaseObject>();
			AddDataRequest(requests, pendingErrors, new DataModel.Api.ApiAppObjects.Fix.GetProductData(new List<string>(){ activeUserProductId }), authInfo);
			AddDataRequest(requests, pendingErrors, new GetBallance(new List<string> { activeUserProductId }), authInfo);
			AddDataRequest(requests, pendingErrors, new GetInvoices(new List<string> { activeUserProductId }), authInfo);

			HandleAdvertisingId(activeUser);
			HandleDeviceId(activeUser);

			return requests;
		}

		/// <summary>
		/// Every request is appended. Example: errors holds a GetBallance with AUTH_BAD_CODE and
		/// authInfo is set, so the GetBallance request gets that error and Authorize, while
		/// GetInvoices gets UnAuthorize.
		/// </summary>
		private void AddDataRequest(List<ApiBaseObject> list, List<ApiBaseObject> errors, ApiBaseObject request, string authInfo = null)
		{
			if (errors?.FirstOrDefault(e => e.GetApiType() == request.GetApiType()) == null)
			{
				// This data request was not a part of last error, do not authorize it
				authInfo = null;
			}

			if (authInfo != null)
			{
				// Pass original error in request
				var err = errors?.Find(x => x.GetApiType() == request.GetApiType());
				// Carries the original error onto the new request before authorizing it.
				if (err != null) request.ApiDataError = err.ApiDataError;

				request.Authorize(authInfo);
			}
			else
			{
				request.UnAuthorize();
			}

			list.Add(request);
		}

		private async Task HandleAdvertisingId(User user)
		{
			// Only non-temporary mobile users take part in advertising id handling.
			if (user.mUserType != UserType.MOBILE || user.mTemporrary)
				return; // No advertising id or guest

			if (!user.mAdvertisingEnabled)
			{
				// With advertising disabled, a previously uploaded id is removed, and stored as
				// null once the remove succeeds.
				if (!string.IsNullOrEmpty(user.mUploadedAdvertisingId))
					await SendAdvertisingIdRequest(user, null, ManageAction.Remove);

				return;
			}

			var advertisingId = await _platformUtils.GetAdvertisingId();

			// An unreadable id is handled the same way as disabled advertising.
			if (string.IsNullOrEmpty(advertisingId))
			{
				Log.d(null, "Could not retrieve advertising id; skipping");

				if (!string.IsNullOrEmpty(user.mUploadedAdvertisingId))
					await SendAdvertisingIdRequest(user, null, ManageAction.Remove);

				return;
			}

			// Uploads only when the id differs from the last successfully uploaded one.
			if (user.mUploadedAdvertisingId != advertisingId)
				await SendAdvertisingIdRequest(user, advertisingId);
		}

		private async Task HandleDeviceId(User user)
		{
			// Unlike the advertising id, this runs for every user type.
			var token = await _platformUtils.GetDeviceToken();

			Log.d(this, $"Retrieved device token: {(string.IsNullOrEmpty(token) ? "none" : "available")}");
			
			if (string.IsNullOrEmpty(token))
			{
				// Token not available now, maybe next time
				return;
			}

			// An unchanged token is resent only when its last successful update, stored as
			// DateTime ticks, is 90 or more days old; for example, an update 30 days ago is
			// skipped.
			if (token == MOSetting.CurrentGcmToken)
			{
				// Prevent updates too often
				if ((DateTime.Now - new DateTime((long) MOSetting.LastGcmTokenUpdate)).TotalDays < 90)
				{
					Log.d(this, "Device token doesn't need update");
					return;
				}
			}
			
			Log.d(this, "Updating device token");

			var apiBaseObject = ManageDeviceIdBase.CreateGcmTokenRequest(user.mUserType, token);
			var response = await _apiInterface.GetData(apiBaseObject);
			if (response?.ApiDataError?.ErrorCode == 0)
			{
				Log.d(this, "Device token updated");
				// Token and timestamp are saved only on success, so a failed update is tried again
				// on the next call.
				MOSetting.CurrentGcmToken.Save(token);
				MOSetting.LastGcmTokenUpdate.Save(DateTime.Now.Ticks);
			}
		}

		private async Task SendAdvertisingIdRequest(User user, string advertisingId, ManageAction action = ManageAction.Add)
		{
			var apiBaseObject = ManageDeviceIdBase.CreateAdvertisingIdRequest(user.mUserType, advertisingId, action);
			var response = await _apiInterface.GetData(apiBaseObject);

			// Only a successful send records the ID, so a failed one is sent again next time
			if (response?.ApiDataError?.ErrorCode == 0)
			{
				// For a Remove action advertisingId is null, so a successful remove clears the
				// stored id.
				user.mUploadedAdvertisingId = advertisingId;
				await _userManager.SaveUser(user);
			}
		}

		#endregion
	}
}
