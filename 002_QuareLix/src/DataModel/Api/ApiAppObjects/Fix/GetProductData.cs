/*
 * Fetches product data for a set of accounts and reshapes the reply into lists that can be shown
 * and queried. GetProductData builds the request from the account ids, and SetOutData stores the
 * reply. Every reader then walks _outRawObject.account and each account's relatedService entries,
 * which point to one another through instanceId and parentInstanceId. GetUserProductsList groups
 * the matching services of each account into a FixEvidenceProduct holding FixProduct items, and
 * two properties cache such lists. FixFullProduct wraps a single service found by its instance id
 * and classifies it by substrings of its product id.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
using QuareLix.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public class GetProductData : ApiBaseObject
    {
        private getProductDataAPIOut _outRawObject;

        /// <summary>
        /// Lazy caches for UserProductList and AdditionalProductList. SetOutData does not reset
        /// them, and ClearUserProductList empties only the first one.
        /// </summary>
        private List<FixEvidenceProduct> _userProductList;
        private List<FixEvidenceProduct> _additionalProductList;
        /// <summary>
        /// Product types that make up the main portal list. They are compared with Equals, so they
        /// must match the reply's productType exactly, case included.
        /// </summary>
        private List<String> PORTAL_FILTER = new List<String>()
        {
                "primary",
                "neo_service",
                "video",
                "neo_voice",
                "dsl",
                "wifi"
        };

        public GetProductData(List<string> accounts) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_PRODUCT_DATA;
            ApiDataConfiguration = new ApiConfiguration();

            getProductDataAPIIn apiIn;
            apiIn = new getProductDataAPIIn();
            apiIn.@object = _rawObject as QuareLix.DataModel.Api.ApiRawObjects.Ptp.@object;
            // accounts must not be null. Its ids are copied into an array in list order.
            apiIn.accounts = accounts.ToArray();

            _apiDataIn = apiIn;
        }

        public override void SetOutData(object outData, bool cached = false)
        {
            getProductDataAPIOut outRawData = outData as getProductDataAPIOut;

            _outRawObject = outRawData;
            _apiDataOut = outRawData;

            if (!cached)
            {
                // A fresh reply rebuilds ApiDataError from its result. A cached reply only flags
                // the existing error as cached.
                ApiDataError = new ApiError(outRawData.result, ApiDataError);                
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Collects the productIds of services whose additionalType is neo_option or dsl_option, in
        /// any case, across all accounts. Each id appears once, in the order it was first seen.
        /// </summary>
        public List<string> GetNeoRelatedProducts()
        {
            List<string> result = new List<string>();

            if (_outRawObject != null)
            {
                foreach (account account in _outRawObject.account)
                {
                    foreach (relatedService service in account.relatedService)
                    {
                        if (service.additionalType.ToLower().Equals("neo_option") || service.additionalType.ToLower().Equals("dsl_option"))
                        {
                            if (!result.Contains(service.productId))
                            {
                                result.Add(service.productId);
                            }
                        }
                    }
                }
            }

            return result;
        }

        public List<FixEvidenceProduct> GetUserProductsList(List<string> types)
        {
            List<FixEvidenceProduct> lResultList = new List<FixEvidenceProduct>();

            if (_outRawObject != null)
            {
                foreach (account account in _outRawObject.account)
                {
                    // One FixEvidenceProduct is added per account even when none of its services
                    // match, so the result has as many entries as the reply has accounts.
                    FixEvidenceProduct productsList = new FixEvidenceProduct(account.accountId);

                    // A non-empty relatedMSISDN marks the whole account with mIsMagnum. The same
                    // value is copied into mMagnumRelatedServiceId on every product of that
                    // account.
                    if (!String.IsNullOrEmpty(account.relatedMSISDN))
                    {
                        productsList.mIsMagnum = true;
                    }

                    if (account.relatedService != null)
                    {
                        foreach (relatedService releatedService in account.relatedService)
                        {
                            if (CheckProductType(releatedService.productType, types))
                            {
                                FixProduct product = new FixProduct(releatedService.instanceId);

                                product.productId = releatedService.productId;

                                product.mLabel = releatedService.productNumber;
                                product.mSecondLabel = releatedService.productName;

                                // mProductDescription starts with the pair productName to
                                // productNumber. A service named X with number Y therefore gets X:
                                // Y as its first entry, and the entry is added only when both
                                // values exist.
                                if (releatedService.productNumber != null && releatedService.productName != null)
                                {
                                    product.mProductDescription.Add(releatedService.productName, releatedService.productNumber);
                                }

                                product.mMagnumRelatedServiceId = account.relatedMSISDN;

                                // Main lines (primary and neo_voice) look for their tariff, which
                                // is the first service whose parentInstanceId equals this
                                // instanceId and whose additionalType is exactly tariff. The
                                // tariff name is added under the Str.TariffName text, and
                                // mHasUsage is set whether or not a tariff was found.
                                if ("primary".Equals(releatedService.productType) ||
                                    "neo_voice".Equals(releatedService.productType))
                                {
                                    relatedService tariff = account.relatedService.
                                        FirstOrDefault(item => releatedService.instanceId.Equals(item.parentInstanceId) && item.additionalType.Equals("tariff"));

                                    if (tariff != null)
                                    {
                                        product.mProductDescription.Add(Str.TariffName.Value(), tariff.productName);
                                    }

                                    product.mHasUsage = true;
                                }
                                else if ("neo_service".Equals(releatedService.productType))
                                {
                                    relatedService neoOption = account.relatedService.
                                        FirstOrDefault(item => releatedService.instanceId.Equals(item.parentInstanceId) && item.additionalType.Equals("neo_option"));

                                    if (neoOption != null)
                                    {
                                        product.mProductDescription.Add(Str.NeoSpeed.Value(), neoOption.productName);
                                    }
                                }

                                productsList.mProductsList.Add(product);
                            }
                        }
                    }

                    lResultList.Add(productsList);
                }
            }
            return lResultList;
        }
        /// <summary>
        /// Searches the accounts in reply order and returns a FixFullProduct for the first service
        /// whose instanceId matches case-insensitively, so ab12 matches AB12. It returns null when
        /// there is no reply or no match.
        /// </summary>
        public FixFullProduct GetFullProduct(string instanceId)
        {
            if (_outRawObject == null)
            {
                return null;
            }

            foreach (account account in _outRawObject.account)
            {
                if (account.relatedService == null)
                {
                    continue;
                }

                foreach (relatedService relatedService in account.relatedService)
                {
                    if (relatedService.instanceId.ToLower().Equals(instanceId.ToLower()))
                    {
                        return new FixFullProduct(relatedService, relatedService.productId, relatedService.productName, relatedService.productNumber, relatedService.instanceId, relatedService.additionalType);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true when any account holds a service with exactly this productId whose
        /// parentInstanceId equals the given parent, meaning that child hangs under that instance.
        /// It returns false when there is no reply or no account list.
        /// </summary>
        public bool CheckChildProducts(string lParentInstanceId, string lChildProductId)
        {
            if (_outRawObject == null || _outRawObject.account == null)
            {
                return false;
            }

            foreach (account account in _outRawObject.account)
            {
                if (account.relatedService != null)
                {
                    if (account.relatedService.FirstOrDefault(rs => (rs.productId == lChildProductId) && (rs.parentInstanceId == lParentInstanceId)) != null)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Built from PORTAL_FILTER on first read. If that read happens before a reply exists, an
        /// empty list is cached and stays cached until ClearUserProductList runs.
        /// </summary>
        public List<FixEvidenceProduct> UserProductList
        {
            get
            {
                if (_userProductList == null)
                {
                    _userProductList = GetUserProductsList(PORTAL_FILTER);
                }

                return _userProductList;
            }
        }

        /// <summary>
        /// Uses the same lazy pattern for services of type additional. ClearUserProductList does
        /// not reset this cache.
        /// </summary>
        public List<FixEvidenceProduct> AdditionalProductList
        {
            get
            {
                if (_additionalProductList == null)
                {
                    _additionalProductList = GetUserProductsList(new List<string> {
                        "additional"
                    });
                }

                return _additionalProductList;
            }
        }

        public void ClearUserProductList()
        {
            _userProductList = null;
        }

        /// <summary>
        /// Performs a linear, case-sensitive membership test. An empty types list matches nothing,
        /// and a null productType matches nothing because string.Equals(null) is false.
        /// </summary>
        public bool CheckProductType(string productType, List<string> types)
        {
            foreach (var type in types)
            {
                if (type.Equals(productType))
                {
                    return true;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Holds the FixProduct items of one account. mMainApiId keeps the accountId that
    /// GetUserProductsList passes in.
    /// </summary>
    public class FixEvidenceProduct
    {
        public string mMainApiId;
        public bool mIsMagnum { get; set; }

        public List<FixProduct> mProductsList;

        public FixEvidenceProduct(string lAccountNumber)
        {
            mMainApiId = lAccountNumber; 
            mProductsList = new List<FixProduct>();
        }

        /// <summary>
        /// Writes the same segment into every product of this account.
        /// </summary>
        void SetSegmentInFixProduct(Segment lSegment)
        {
            if (mProductsList != null)
            {
                foreach (var item in mProductsList)
                {
                    item.mSegment = lSegment;                                        
                }
            }
        }

        /// <summary>
        /// Applies one segment to every product of every account in the list. A null list is
        /// ignored.
        /// </summary>
        public static void SetSegmentInFixProduct(List<FixEvidenceProduct> lFixEvidenceProductList, Segment lSegment)
        {
            if (lFixEvidenceProductList != null)
            {
                foreach (var item in lFixEvidenceProductList)
                {
                    item.SetSegmentInFixProduct(lSegment);
                }
            }
        } 
    }

    /// <summary>
    /// Describes one service in the product list. mSecondApiId holds the service's instanceId, and
    /// mSegment stays Segment.Unknown until it is set through FixEvidenceProduct.
    /// </summary>
    public class FixProduct
    {
        public string mSecondApiId;
        public string productId;
        public string mLabel;
        public string mSecondLabel;
        public string mMagnumRelatedServiceId { get; set; } = string.Empty;
        public bool mHasUsage;
        public Dictionary<string, string> mProductDescription = new Dictionary<string, string>();
        public Segment mSegment = Segment.Unknown;

        public FixProduct(string lApiId)
        {
            mSecondApiId = lApiId;
        }

        /// <summary>
        /// Stores the segment as its enum name followed by a semicolon, so Segment.Unknown becomes
        /// "Unknown;", which GetSegmentFromExtraData reads back.
        /// </summary>
        public string GetExtraDataForDataBase()
        {
            return mSegment + ";";
        }

        /// <summary>
        /// Splitting "Unknown;" on ';' gives two parts, the second one empty, so exactly two parts
        /// is the accepted shape. A null input, any other part count, or a name that Enum.Parse
        /// rejects yields Segment.Unknown, and a rejected name is logged first.
        /// </summary>
        public static Segment GetSegmentFromExtraData(string lDataBaseUserExtraData)
        {
            try
            {
                if (lDataBaseUserExtraData != null)
                {
                    string[] lData = lDataBaseUserExtraData.Split(";".ToCharArray());
                    if (lData.Count() == 2)
                    {
                        return (Segment)Enum.Parse(typeof(Segment), lData[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.e(ex.Source, "Error while  getting and reloading data", ex);
            }
            return Segment.Unknown;
        }
    }

    /// <summary>
    /// Wraps one relatedService with its key fields copied out. Each Is check looks for a
    /// case-insensitive substring of mProductId, so one id can pass several checks, and IsVIDEO
    /// also matches any id containing VIDEO.
    /// </summary>
    public class FixFullProduct
    {
        public enum NeoType
        {
            NEOINETACFTTH,
            NEOINETACVDSL,
            NEOINETACADSL,
        };

        public relatedService mRawObject;
        public string mProductId;
        public string mProductName;
        public string mProductNumber;
        public string mInstanceId;
        public string mAdditionalType;

        /// <summary>
        /// A product id that contains any of these entries, in any case, counts as excluded.
        /// </summary>
        private List<string> EXCLUDED_FILTER = new List<string> { "WIFI" };
        
        public FixFullProduct(relatedService mRawObject, string mProductId, string mProductName, string mProductNumber, string mInstanceId, string mAdditionalType)
		{
            this.mRawObject = mRawObject;
			this.mProductId = mProductId;
			this.mProductName = mProductName;
			this.mProductNumber = mProductNumber;
			this.mInstanceId = mInstanceId;
			this.mAdditionalType = mAdditionalType;
		}
       
		public bool IsISDN()
        {
            return mProductId.ToLower().Contains("ISDN".ToLower());
        }

        public bool IsPSTN()
        {
            return mProductId.ToLower().Contains("PSTN".ToLower());
        }

        public bool IsNEO()
        {
            return mProductId.ToLower().Contains("NEOI".ToLower());
        }

        public bool IsIDSL()
        {
            return mProductId.ToLower().Contains("IDSL".ToLower());
        }

        public bool IsVOIP()
        {
            return mProductId.ToLower().Contains("VOIP".ToLower());
        }

        public bool IsVIDEO()
        {
            return mProductId.ToLower().Contains("VID".ToLower());
        }

        /// <summary>
        /// Returns true as soon as one filter entry is found in the product id.
        /// </summary>
        public bool IsExcluded()
        {
            foreach (string item in EXCLUDED_FILTER)
            {
                if (mProductId.ToLower().Contains(item.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
