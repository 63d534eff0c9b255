/*
 * Fetches the info-services response for one msisdn and splits its packages into main packages,
 * additional packages and an account balance figure. The constructor asks for both package API
 * codes, with limits and steps. SetOutData stores the response, and the list methods and
 * AccountBalance rescan it on every call. MainPackageData and AdditionalPackageData each turn one
 * raw package into display fields, and both map package marker strings to PrepaidPackageMarker the
 * same way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;
using PCLStorage;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetNewInfoservicesAPI : ApiBaseObject
    {
        /// <summary>
        /// Both package names are compared ignoring case. AccountBalance reads the balance from the
        /// first one, and packages with either name are left out of the additional package list.
        /// </summary>
        private static readonly string HARDCODED_ACCOUNT_BALANCE = "Saldo konta";
        private static readonly string HARDCODED_PACKAGE_INTERNET_LIMIT = "wykorzystujesz kolejne pakiety danych. Po ich całkowitym zużyciu Twój internet zwalnia";

        public static readonly string ALERT_ACCOUNT_EXPIRATION = "blisko_koniec";
        public static readonly string ALERT_ACCOUNT_LOW_BALANCE = "niski_poziom_srodkow";

        private getNewInfoservicesAPIOut mOutRawObject;

        public GetNewInfoservicesAPI(string lMsisdn) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_NEW_INFOSERVICES;
            ApiDataConfiguration = new ApiConfiguration();
            var apiDataIn = new getNewInfoservicesAPIIn();
            apiDataIn.@object = _rawObject as @object;
            // The two codes requested here are the same literals that GetMainPackagesList and
            // GetAdditionalPackagesList filter on.
            apiDataIn.apiCode = new[] { "mainPackageAPI", "additionalPackageAPI" };
            apiDataIn.withLimits = getNewInfoservicesAPIInWithLimits.yes;
            apiDataIn.withLimitsSpecified = true;
            apiDataIn.withSteps = getNewInfoservicesAPIInWithSteps.yes;
            apiDataIn.withStepsSpecified = true;
            _apiDataIn = apiDataIn;
        }

		public override void SetOutData(object lOutData, bool lCached = false)
		{
			mOutRawObject = lOutData as getNewInfoservicesAPIOut;
			_apiDataOut = lOutData as getNewInfoservicesAPIOut;
			if (!lCached)
				ApiDataError = new ApiError(((getNewInfoservicesAPIOut)lOutData).result, ApiDataError);
			else
				ApiDataError.CachedData = true;
		}

		/// <summary>
		/// Returns a new list on each call, empty when there is no response or no packages. It
		/// holds one MainPackageData per package whose apiCode equals "mainPackageAPI" exactly,
		/// with case counting.
		/// </summary>
		public List<MainPackageData> GetMainPackagesList()
		{
			List<MainPackageData> mainPackagesList = new List<MainPackageData>();

			if (mOutRawObject != null && mOutRawObject.package != null)
			{
				foreach (package rawPackage in mOutRawObject.package)
				{
					if ("mainPackageAPI".Equals(rawPackage.apiCode))
					{
						mainPackagesList.Add(new MainPackageData(rawPackage));
					}
				}
			}
			return mainPackagesList;
		}

		public List<AdditionalPackageData> GetAdditionalPackagesList()
		{
			List<AdditionalPackageData> additionalPackagesList = new List<AdditionalPackageData>();

			if (mOutRawObject != null && mOutRawObject.package != null)
			{
				foreach (package rawPackage in mOutRawObject.package)
				{
					// A package is kept only when all of these hold: its code is the additional
					// one, its name matches neither fixed name ignoring case, and it has at least
					// one value.
					if ("additionalPackageAPI".Equals(rawPackage.apiCode) && !rawPackage.packageName.ToLower().Equals(HARDCODED_ACCOUNT_BALANCE.ToLower()) &&
					!rawPackage.packageName.ToLower().Equals(HARDCODED_PACKAGE_INTERNET_LIMIT.ToLower()) && rawPackage.values != null && rawPackage.values.Length != 0)
					{
						additionalPackagesList.Add(new AdditionalPackageData(rawPackage));
					}
				}
			}
			return additionalPackagesList;
		}

        /// <summary>
        /// Reads the first non-null value of the first package named like
        /// HARDCODED_ACCOUNT_BALANCE, ignoring case. Returns 0 when there is no such value.
        /// </summary>
        public decimal AccountBalance
        {
            get
            {
                decimal balance = default(decimal);
                if (mOutRawObject != null && mOutRawObject.package != null)
                {
                    foreach (packageValue item in
                        from lPackageValue in
                            mOutRawObject.package.Where(
                                lRawPackage => HARDCODED_ACCOUNT_BALANCE.ToLower().Equals(lRawPackage.packageName.ToLower()))
                                         .Where(lRawPackage => lRawPackage.values != null)
                            .SelectMany(lRawPackage => lRawPackage.values.Where(packageValue => packageValue.value != null),
                            (lRawPackage, packageValue) => packageValue)
                                         select lPackageValue)
                    {
                        // Commas become dots so that a decimal comma parses under the invariant
                        // culture, and the regex then takes the leading signed number. For
                        // example, "12,50 zł" becomes "12.50 zł", the match is "12.50" and the
                        // result is 12.50m.
                        balance =
                            decimal.Parse(
                                Regex.Match(item.value.Replace(",", "."), decimalRegExpresion).Value,
                                CultureInfo.InvariantCulture);
                        // Only the first matching value counts; later values are never read.
                        return balance;
                    }
                }
                return balance;
            }
        }

        /// <summary>
        /// Matches an optional sign, then digits, then an optional fraction made of a dot and at
        /// least one digit.
        /// </summary>
        const string decimalRegExpresion = @"[\-\+]?[0-9]*(\.[0-9]+)?";
}

/// <summary>
/// Display form of one main package: its name, its values joined into one string, its marker and
/// its alerts.
/// </summary>
public class MainPackageData
    {
        public string mPackageName { get; set; }
        public string mPackageValue { get; set; }
        public PrepaidPackageMarker mPackageMarker { get; set; }
        public List<MainPackageDataAlert> Alerts { get; set; }

        public package mRawPackage { get; set; }

        public MainPackageData(package lRawPackage)
        {
            mRawPackage = lRawPackage;
            mPackageName = lRawPackage.packageName;
            Alerts = new List<MainPackageDataAlert>();

            // Values are joined with " / ", so "5 GB" and "2 GB" give "5 GB / 2 GB". mPackageValue
            // stays null when the package has no values.
            if (lRawPackage.values != null && lRawPackage.values.Count() != 0)
            {
                mPackageValue = "";

                foreach (Api.ApiRawObjects.Teldero.packageValue item in lRawPackage.values)
                {
                    // While the joined text is still empty, the current value replaces it, so
                    // leading null or empty values add no separator.
                    if (!string.IsNullOrEmpty(mPackageValue))
                    {
                        mPackageValue = string.Concat(mPackageValue, " / ", item.value);
                    }
                    else
                    {
                        mPackageValue = item.value;
                    }
                }
            }

            // Each raw alert becomes a MainPackageDataAlert whose four fields pass through
            // EmptyIfNull. Alerts keep the response order.
            if (lRawPackage.alerts != null)
			{
				foreach (alert alert in lRawPackage.alerts)
				{
					MainPackageDataAlert dataAlert = new MainPackageDataAlert();
					dataAlert.mAlertCategory = alert.alertCategory.EmptyIfNull();
					dataAlert.mAlertType = alert.alertLinkType.EmptyIfNull();
					dataAlert.mAlertLinkText = alert.alertServiceLinkText.EmptyIfNull();
					dataAlert.mAlertInfo = alert.alertInfo.EmptyIfNull();
					Alerts.Add(dataAlert);
				}
			}

            // The three known marker strings map to MAIN, EXTRA and DATA. Any other value, null
            // included, gives NONE.
            switch (lRawPackage.packageMarker)
            {
                case "srodkiGlowne":
                    mPackageMarker = PrepaidPackageMarker.MAIN;
                    break;
                case "srodkiPromocyjne":
                    mPackageMarker = PrepaidPackageMarker.EXTRA;
                    break;
                case "srodkiNaInternet":
                    mPackageMarker = PrepaidPackageMarker.DATA;
                    break;
                default:
                    mPackageMarker = PrepaidPackageMarker.NONE;
                    break;
            }
        }
    }

    public class MainPackageDataAlert
    {
        public string mAlertCategory { get; set; }
        public string mAlertType { get; set; }
        public string mAlertInfo { get; set; }
        public string mAlertLinkText { get; set; }
    }

    /// <summary>
    /// Display form of one additional package. mPackageValues is created with the object, so it is
    /// never null, though it may be empty.
    /// </summary>
    public class AdditionalPackageData
    {
        public string mPackageTitle { get; set; }
        public PrepaidPackageMarker mPackageMarker { get; set; }
        public string mApiCode { get; set; }
        public package mRawPackage { get; set; }
        public List<packageValue> mPackageValues = new List<packageValue>();

        public AdditionalPackageData(package lRawPackage)
        {
            mRawPackage = lRawPackage;
            mPackageTitle = lRawPackage.packageName;

            // Uses the same marker mapping as MainPackageData.
            switch (lRawPackage.packageMarker)
            {
                case "srodkiGlowne":
                    mPackageMarker = PrepaidPackageMarker.MAIN;
                    break;
                case "srodkiPromocyjne":
                    mPackageMarker = PrepaidPackageMarker.EXTRA;
                    break;
                case "srodkiNaInternet":
                    mPackageMarker = PrepaidPackageMarker.DATA;
                    break;
                default:
                    mPackageMarker = PrepaidPackageMarker.NONE;
                    break;
            }

            mApiCode = lRawPackage.apiCode;

            if (lRawPackage.values != null && lRawPackage.values.Count() != 0)
            {
                foreach (var packageValue in lRawPackage.values)
                {
                    // A value is kept only when both its description and its value are non-empty.
                    if (!string.IsNullOrEmpty(packageValue.valueDescription) && !string.IsNullOrEmpty(packageValue.value))
                    {
                        mPackageValues.Add(packageValue);
                    }
                }
            }
        }
    }
}
