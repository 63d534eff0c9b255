/*
 * Requests the package usage for one msisdn, including billing-cycle dates, package groups and
 * their steps, and turns the response into display objects. SetOutData stores the response in
 * mOutRawObject. The date getters parse it on demand, and GetPackagesList builds one
 * PackageGroupData per group, sorted by box order. Each PackageGroupData gathers its group's rows
 * into mValues and builds one StepInGroup per step.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public class GetPackages : ApiBaseObject
    {
        public getPackagesAPIOut mOutRawObject;

        public GetPackages(string lMsisdn) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_PACKAGES;
            ApiDataConfiguration = new ApiConfiguration();
            // The billing dates, groups and steps requested here are what GetBillingStartDate,
            // GetBillingEndDate, GetPackagesList and PackageGroupData read.
            var apiDataIn = new getPackagesAPIIn
            {
                @object = _rawObject as @object,
                withBillingDates = getPackagesAPIInWithBillingDates.yes,
                withBillingDatesSpecified = true,
                withPackageGroups = getPackagesAPIInWithPackageGroups.yes,
                withPackageGroupsSpecified = true,
                withSteps = getPackagesAPIInWithSteps.yes,
                withStepsSpecified = true
            };

			_apiDataIn = apiDataIn;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            mOutRawObject = lOutData as getPackagesAPIOut;
            _apiDataOut = lOutData as getPackagesAPIOut;
            if (!lCached)
                ApiDataError = new ApiError(((getPackagesAPIOut)lOutData).result, ApiDataError);
            else
                ApiDataError.CachedData = true;
        }

        /// <summary>
        /// Parses billingCycleStartDate in the exact form "yyyy-MM-dd HH:mm:ss" using the invariant
        /// culture. Returns null when there is no response or no date; when the text does not
        /// match, it logs the problem and returns null.
        /// </summary>
        public DateTime? GetBillingStartDate()
        {
            DateTime? dateTime;
            if (mOutRawObject != null && mOutRawObject.billingCycleStartDate != null)
            {
                try
                {
                    dateTime = DateTime.ParseExact(mOutRawObject.billingCycleStartDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                catch (Exception exception)
                {
                    Log.e(this, string.Format("Can not parse billingCycleStartDate {0}", exception.Message));
                    dateTime = null;
                }
            }
            else
            {
                return null;
            }
            return dateTime;
        }

        /// <summary>
        /// Works the same way as GetBillingStartDate, but for billingCycleEndDate.
        /// </summary>
        public DateTime? GetBillingEndDate()
        {
            DateTime? dateTime;
            if (mOutRawObject != null && mOutRawObject.billingCycleEndDate != null)
            {
                try
                {
                    dateTime = DateTime.ParseExact(mOutRawObject.billingCycleEndDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                catch (Exception exception)
                {
                    Log.e(this, string.Format("Can not parse billingCycleEndDate {0}", exception.Message));
                    dateTime = null;
                }
            }
            else
            {
                return null;
            }
            return dateTime;
        }

        public List<PackageGroupData> GetPackagesList()
        {
            List<PackageGroupData> packagesList = new List<PackageGroupData>();

            if (mOutRawObject != null && mOutRawObject.packageGroup != null)
            {
                foreach (packageGroup rawPackageGroup in mOutRawObject.packageGroup)
                {
                    packagesList.Add(new PackageGroupData(rawPackageGroup));
                }
            }

            // OrderBy is stable, so groups with equal mOrder keep their response order, including
            // several whose order failed to parse and stayed 0. The list is empty when there is no
            // response.
            packagesList = packagesList.OrderBy(item => item.mOrder).ToList();

            return packagesList;
        }
    }

    /// <summary>
    /// Display form of one package group. mValues maps each row label to its display text, mSteps
    /// holds the steps or is null when none were sent, and mVisibility tells whether a used-units
    /// row exists.
    /// </summary>
    public class PackageGroupData
    {
        public int mOrder;

        public List<StepInGroup> mSteps;

        public string mTitle { get; set; }
        public string mPackageUsage { get; set; }
        public string mApiCode { get; set; }
        public packageGroup mRawPackageGroup { get; set; }

        public Dictionary<string, string> mValues = new Dictionary<string, string>();

        public bool mVisibility = true;

        public PackageGroupData(packageGroup lRawPackageGroup)
        {
            try
            {
                // int.Parse throws on null or non-numeric text; the catch logs it and leaves
                // mOrder at 0.
                mOrder = int.Parse(lRawPackageGroup.boxOrder);
            }
            catch
            {
                Log.d(this, "Unable to parse package group order");
            }

            mRawPackageGroup = lRawPackageGroup;
            mTitle = lRawPackageGroup.categoryName;

            // When the group is marked as not unlimited and has a description, that description is
            // stored under the empty key.
            if ((lRawPackageGroup.ifUnlimitedSpecified) && ((ApiAppObjects.PackageGroupIfUnlimited)lRawPackageGroup.ifUnlimited) == ApiAppObjects.PackageGroupIfUnlimited.NO && lRawPackageGroup.unlimittedDesc != null)
            {
                mValues.Add("", lRawPackageGroup.unlimittedDesc);
            }

            if (lRawPackageGroup.additionalRows != null)
            {
                foreach (var item in lRawPackageGroup.additionalRows)
                {
                    // Additional rows become keys with null text; null and repeated rows are
                    // skipped.
                    if (item != null && !mValues.ContainsKey(item))
                    {
                        mValues.Add(item, null);
                    }
                }
            }

            // A row needs a name, a non-empty currency and a non-empty value. The currency text is
            // what gets stored and shown; the value only decides whether the row appears. The same
            // rule holds for the two rows below.
            if (lRawPackageGroup.usedUnitName != null && lRawPackageGroup.usedUnitCurrency != null && lRawPackageGroup.usedUnitCurrency.Length != 0 && !string.IsNullOrEmpty(lRawPackageGroup.usedUnitValue))
            {
                mValues.Add(lRawPackageGroup.usedUnitName, lRawPackageGroup.usedUnitCurrency);
                mPackageUsage = lRawPackageGroup.usedUnitCurrency;
            }
            else
            {
                // Only the used-units row decides visibility, so a group without it is hidden even
                // when it has other rows.
                mVisibility = false;
            }

            if (lRawPackageGroup.aboveSubscriptionName != null && lRawPackageGroup.aboveSubscriptionCurrency != null && lRawPackageGroup.aboveSubscriptionCurrency.Length != 0 && !string.IsNullOrEmpty(lRawPackageGroup.aboveSubscriptionValue))
            {
                mValues.Add(lRawPackageGroup.aboveSubscriptionName, lRawPackageGroup.aboveSubscriptionCurrency);
            }

            if (lRawPackageGroup.remainedPackageName != null && lRawPackageGroup.remainedPackageCurrency != null && lRawPackageGroup.remainedPackageCurrency.Length != 0 && !string.IsNullOrEmpty(lRawPackageGroup.remainedPackageValue))
            {
                mValues.Add(lRawPackageGroup.remainedPackageName, lRawPackageGroup.remainedPackageCurrency);
            }

            // mSteps is created only when steps arrive, so otherwise callers see null rather than
            // an empty list.
            if (lRawPackageGroup.steps != null && lRawPackageGroup.steps.step != null)
            {
                mSteps = new List<StepInGroup>();

                foreach (packageStep rawStep in lRawPackageGroup.steps.step)
                {
                    mSteps.Add(new StepInGroup(rawStep));
                }
            }

            mApiCode = lRawPackageGroup.apiCode;

        }
    }

    /// <summary>
    /// Display form of one step. Its fields start at "" and -1, so an unknown status or a bad
    /// number still leaves defined values.
    /// </summary>
    public class StepInGroup
    {
        public string mTitle;
        public int mOrder;
        public string mValue;
        public string mMaxValue;
        public string mPrice;
        public StepStatus mStatus;

        public StepInGroup(packageStep lRawStep)
        {
            mTitle = "";
            mOrder = -1;
            mValue = "";
            mMaxValue = "";
            mPrice = "";
            mStatus = StepStatus.NONE;

            // The three known status strings map to ACTIVE, USED and INACTIVE; any other status
            // leaves NONE.
            if ("Aktywny".Equals(lRawStep.status))
            {
                mStatus = StepStatus.ACTIVE;
            }
            else if ("Wykorzystany".Equals(lRawStep.status))
            {
                mStatus = StepStatus.USED;
            }
            else if ("Nieaktywny".Equals(lRawStep.status))
            {
                mStatus = StepStatus.INACTIVE;
            }

            // Title, value and max value are copied as they come, so a null in the step overwrites
            // the "" default.
            mTitle = lRawStep.name;

            try
            {
                // When the number is null or non-numeric, the catch logs it and mOrder stays -1.
                mOrder = int.Parse(lRawStep.number);
            }
            catch
            {
                Log.d(this, "Unable to parse order in steps");
            }

            mValue = lRawStep.value;
            mMaxValue = lRawStep.maxValue;
            // The price gets a space and the PLN label appended, so a price of "5" becomes "5 "
            // followed by that label. A null price leaves just the space and the label.
            mPrice = string.Concat(lRawStep.price, " ", Str.PlnLabel.Value());
        }
    }
}
