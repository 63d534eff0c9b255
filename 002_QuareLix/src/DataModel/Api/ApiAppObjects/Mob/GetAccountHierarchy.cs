/*
 * Loads the account hierarchy for an msisdn and turns each raw contract into a MobProduct.
 * MobProduct can also be saved to and restored from a semicolon-separated string, so
 * GetExtraDataForDataBase and the string constructor must keep the same field order and count.
 * Contract and segment strings are mapped to enums without regard to case. An unknown value maps
 * to Unknown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class GetAccountHierarchy : ApiBaseObject
    {
        private getAccountHierarchyAPIOut mOutRawObject;
        public GetAccountHierarchy(string lMsisdn) : base(GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_ACCOUNT_HIEERARCHY;
            ApiDataConfiguration = new ApiConfiguration();
            // Sets a forced cache validity of 360 (60 times 6) for this request.
            ApiDataConfiguration.ForcedCacheValidity = 60 * 6;

            _apiDataIn = new getAccountHierarchyAPIIn()
            {
                @object = _rawObject as @object
            };
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var lTempOutData = lOutData as getAccountHierarchyAPIOut;
            mOutRawObject = lTempOutData;
            _apiDataOut = lTempOutData;
            if (!lCached)
            {
                // A fresh but null response leaves the previous ApiDataError in place instead of
                // building a new one.
                if (lTempOutData != null)
                {
                    ApiDataError = new ApiError(lTempOutData.result, ApiDataError);
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Builds a new list on each read, one product per contract in response order. Products
        /// made here get no customer or account, so their segment comes from the contract and
        /// mContractId is "".
        /// </summary>
        public List<MobProduct> MobProductsList
        {
            get
            {
                var list = new List<MobProduct>();
                if (mOutRawObject != null)
                {
                    if (mOutRawObject.accountHierarchy != null)
                    {
                        foreach (var item in mOutRawObject.accountHierarchy)
                        {
                            list.Add(new MobProduct(item));
                        }
                    }
                }
                return list;
            }
        }
    }

    public class MobProduct
    {
        public string mMsisdn { get; set; }
        public string mMagnumRelatedServiceId { get; set; } = string.Empty;
        public string mTariffName { get; set; }
        public string mTariffCode { get; set; }
        public MobileContractType mContractType { get; set; }
        public MobileSegmentType mSegmentType { get; set; }
        public bool mLogged { get; set; }
        public string mContractId { get; set; }

        /// <summary>
        /// Without a contract every property keeps its default: mMagnumRelatedServiceId stays ""
        /// and the others stay null, false or the first enum value.
        /// </summary>
        public MobProduct(contract lRawContract, customer lRawCustomer = null, account lRawAccount = null)
        {
            if (lRawContract != null)
            {
                mMsisdn = lRawContract.msisdn;
                mMagnumRelatedServiceId = lRawContract.relatedEWID;

                if (lRawContract.tariffModel != null)
                {
                    mTariffCode = lRawContract.tariffModel.tmCode;
                    mTariffName = lRawContract.tariffModel.tariffName;
                }

                mContractType = GetMobileContractType(lRawContract.contractType);

                // A customer's segment, when given, replaces the segment stored on the contract.
                if (lRawCustomer != null)
                {
                    mSegmentType = GetMobileSegmentType(lRawCustomer.segment.ToString());
                }
                else
                {
                    mSegmentType = GetMobileSegmentType(lRawContract.customerSegment.ToString());
                }

                // Only the exact string "yes" marks the contract as logged in. "Yes", null or any
                // other value gives false.
                if (lRawContract.isLogged != null && "yes".Equals(lRawContract.isLogged))
                {
                    mLogged = true;
                }
                else
                {
                    mLogged = false;
                }

                if (lRawAccount != null && lRawAccount.accountCode != null)
                {
                    mContractId = lRawAccount.accountCode;
                }
                else
                {
                    mContractId = "";
                }
            }
        }

        /// <summary>
        /// Reverses GetExtraDataForDataBase. The saved string ends with ';', so its seven fields
        /// split into eight parts with an empty last one. For example,
        /// "500;Basic;Postpaid;True;A1;Ind;TM1;" gives msisdn "500", tariff "Basic", Postpaid,
        /// logged true, contract "A1", Ind and code "TM1". mMagnumRelatedServiceId is not stored
        /// and stays "".
        /// </summary>
        public MobProduct(string lDataBaseUserExtraData)
        {
            try
            {
                if (lDataBaseUserExtraData != null)
                {
                    string[] userArray = lDataBaseUserExtraData.Split(';');
                    // A part count other than eight, or a failing Boolean.Parse, falls through to
                    // the reset below. The reset overwrites any fields that were already set.
                    if (userArray.Count() == 8)
                    {
                        mMsisdn = userArray[0];
                        mTariffName = userArray[1];
                        mTariffCode = userArray[6];
                        mContractType = GetMobileContractType(userArray[2]);
                        mLogged = Boolean.Parse(userArray[3]);
                        mContractId = userArray[4];
                        mSegmentType = GetMobileSegmentType(userArray[5]);
                        return;
                    }
                }
            }
            catch
            {
                Log.d(this, "Unable to create mobproduct from database string");
            }

            mMsisdn = "";
            mTariffName = "";
            mTariffCode = "";
            mContractType = MobileContractType.Unknown;
            mLogged = false;
            mContractId = "";
            mSegmentType = MobileSegmentType.Unknown;
        }

        public void SetCustomerSegment(customerSegment lRawCustomerSegment)
        {
            mSegmentType = GetMobileSegmentType(lRawCustomerSegment.ToString());
        }

        public void SetCustomerAccountId(string lAccountId)
        {
            mContractId = lAccountId;
        }

        /// <summary>
        /// Enums are written by name, for example Postpaid, and Boolean as "True" or "False". The
        /// string constructor lowers the names again and parses them back with Boolean.Parse.
        /// </summary>
        public string GetExtraDataForDataBase()
        {
            return mMsisdn + ';' + mTariffName + ';' + mContractType + ';' + mLogged.ToString() + ';' + mContractId + ';' + mSegmentType + ';' + mTariffCode + ';';
        }

        /// <summary>
        /// Lowers the input before matching, so "PostPaid" gives Postpaid. "unknown" and any other
        /// unmatched value give Unknown.
        /// </summary>
        private static MobileContractType GetMobileContractType(string aContractType)
        {
            switch (aContractType.ToLower())
            {
                case "postpaid":
                    return MobileContractType.Postpaid;
                case "prepaid":
                    return MobileContractType.Prepaid;
                case "mix":
                    return MobileContractType.Mix;
                default:
                    return MobileContractType.Unknown;
            }
        }

        private static MobileSegmentType GetMobileSegmentType(string aContractType)
        {
            switch (aContractType.ToLower())
            {
                case "ind":
                    return MobileSegmentType.Ind;
                case "biz":
                    return MobileSegmentType.Biz;
                default:
                    return MobileSegmentType.Unknown;
            }
        }
    }
}
