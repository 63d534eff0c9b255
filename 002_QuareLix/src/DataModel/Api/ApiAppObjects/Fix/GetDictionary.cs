/*
 * Fetches a named dictionary whose items are lists of name/value fields, and reads it in two ways.
 * GetDictionaryValueForString treats items of exactly two fields as key/value pairs. The three
 * list properties turn every item into a typed record (fault service type, symptom, fault service)
 * by reading fields by name, and each sorts by sequence. The GetDictionary… filter methods narrow
 * those lists by product id, parent label or customer segment. All readers return null when no
 * response from SetOutData is stored or it has no items.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using QuareLix.DataModel.Api.ApiRawObjects.Ptp;
    using QuareLix.Utils;

    public class GetDictionary : ApiBaseObject
    {
        /// <summary>
        /// The m out raw object.
        /// </summary>
        private getDictionaryAPIOut mOutRawObject;
        
        /// <summary>
        /// The dictionary type string picks which dictionary the server returns.
        /// </summary>
        public GetDictionary(string lDictionaryStringType) : base(GlobalSettings.AppVersionForApi)
        {
            _apiDataType = ApiDataTypes.F_GET_DICTIONARY;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.ForcedCacheValidity = 43200;
            ApiDataConfiguration.CacheEnabled = false;
            getDictionaryAPIIn lApiDataIn = new getDictionaryAPIIn();
            lApiDataIn.@object = _rawObject as @object;
            lApiDataIn.dictionary = lDictionaryStringType;

            _apiDataIn = lApiDataIn;
        }

        /// <summary>
        /// A fresh response builds a new ApiError from its result. A cached one only sets
        /// CachedData on the existing error.
        /// </summary>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            getDictionaryAPIOut lListOut = lOutData as getDictionaryAPIOut;
            mOutRawObject = lListOut;
            _apiDataOut = lListOut;
            if (!lCached)
            {
                ApiDataError = new ApiError(lListOut.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Only items with exactly two fields count: field 0 is the key, matched without regard to
        /// case, and field 1 is the value. For example, an item with fields "Foo" and "Bar" looked
        /// up as "foo" returns "Bar". The first match wins. A null key or field value throws inside
        /// the try, and that exception is logged and ends as null, the same result as no match.
        /// </summary>
        public string GetDictionaryValueForString(string lInName)
        {
            if (mOutRawObject != null)
            {
                if (mOutRawObject.dictItem != null)
                {
                    try
                    {
                        dictItem lFinded = mOutRawObject.dictItem.FirstOrDefault(item => 
                        item.dictField != null &&
                        item.dictField.Count() == 2 &&
                        lInName.ToLower().Equals(item.dictField[0].fieldValue.ToLower()));
                        if (lFinded != null)
                        {
                            return lFinded.dictField[1].fieldValue;
                        }
                    }
                    catch
                    {
                        Log.d(this, "Exception in dictionary");
                    }
                    
                }
            }
            return null;
        }

        /// <summary>
        /// Every read builds new records from all raw items and sorts them by mSequence ascending.
        /// Items without a sequence field keep -1 and sort first.
        /// </summary>
        public List<DictionaryFaultServiceTypeItem> DictionaryFaultServiceTypeItems
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.dictItem != null)
                {
                    return mOutRawObject.dictItem.Select(dictItem => new DictionaryFaultServiceTypeItem(dictItem)).OrderBy(dictItem => dictItem.mSequence).ToList();
                }
                return null;
            }
        }

        public List<DictionarySymptomItem> DictionarySymptomItems
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.dictItem != null)
                {
                    return mOutRawObject.dictItem.Select(dictItem => new DictionarySymptomItem(dictItem)).OrderBy(dictItem => dictItem.mSequence).ToList();
                }
                return null;
            }
        }

        public List<DictionaryFaultServiceItem> DictionaryFaultServiceItems
        {
            get
            {
                if (mOutRawObject != null && mOutRawObject.dictItem != null)
                {
                    return mOutRawObject.dictItem.Select(dictItem => new DictionaryFaultServiceItem(dictItem)).OrderBy(dictItem => dictItem.mSequence).ToList();
                }
                return null;
            }
        }

        /// <summary>
        /// Only items whose productId equals aProductId exactly, with case counting, are kept.
        /// Items with no productId are excluded. The list is sorted by mSequence again.
        /// </summary>
        public List<DictionaryFaultServiceTypeItem> GetDictionaryFaultServiceTypeByProduct(string aProductId)
        {
            if (DictionaryFaultServiceTypeItems != null)
            {
                return DictionaryFaultServiceTypeItems.Where(dictItem => dictItem.mProductID != null && dictItem.mProductID.Equals(aProductId)).OrderBy(dictItem => dictItem.mSequence).ToList();
            }
            return null;
        }

        /// <summary>
        /// The parent label must equal aProductName exactly, with case counting. The result is
        /// ordered by mSequence.
        /// </summary>
        public List<DictionarySymptomItem> GetDictionarySymptomValueForProduct(string aProductName)
        {
            if (DictionarySymptomItems != null)
            {
                // Items with no parentLabel are dropped.
                return DictionarySymptomItems.Where(dictItem => dictItem.mParentLabel != null && dictItem.mParentLabel.Equals(aProductName)).OrderBy(dictItem => dictItem.mSequence).ToList();
            }
            return null;
        }

        /// <summary>
        /// Keeps items whose mapped customer segment equals the one given. An item without a
        /// customerType field keeps the default value of Segment.
        /// </summary>
        public List<DictionaryFaultServiceItem> GetDictionaryFaultServiceForSegment(Segment segment)
        {
            if (DictionaryFaultServiceItems != null)
            {
                return DictionaryFaultServiceItems.Where(dictItem => dictItem.mCustomerType.Equals(segment)).OrderBy(dictItem => dictItem.mSequence).ToList();
            }
            return null;
        }
    }

    /// <summary>
    /// One dictionary item read as a fault service type. Field names are matched without regard to
    /// case. A field that appears twice keeps the last value. A missing sequence leaves -1, a null
    /// sequence gives 0 through Convert.ToInt32, and a non-numeric one throws a FormatException out
    /// of the constructor.
    /// </summary>
    public class DictionaryFaultServiceTypeItem
    {   
        public string mCrmId;
        public string mLabel;
        public string mCustomerType;
        public string mProductID;
        public int mSequence = -1;

        public DictionaryFaultServiceTypeItem(dictItem aDictItem)
        {
            foreach (dictField lField in aDictItem.dictField)
            {
                if (lField.fieldName.ToLower().Equals("crmId".ToLower()))
                {
                    mCrmId = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("label".ToLower()))
                {
                    mLabel = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("customerType".ToLower()))
                {
                    mCustomerType = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("productId".ToLower()))
                {
                    mProductID = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("sequence".ToLower()))
                {
                    mSequence = Convert.ToInt32(lField.fieldValue);
                }
            }
        }
    }

    /// <summary>
    /// One dictionary item read as a symptom. It is matched by field name the same way as the fault
    /// service type. mId and mSequence stay -1 when absent and are parsed with Convert.ToInt32, so
    /// a non-numeric value throws.
    /// </summary>
    public class DictionarySymptomItem
    {
        public string mCrmId;
        public string mLabel;        
        public string mParentLabel;
        public int mId = -1;
        public int mSequence = -1;

        public DictionarySymptomItem(dictItem aDictItem)
        {
            foreach (dictField lField in aDictItem.dictField)
            {
                if (lField.fieldName.ToLower().Equals("crmId".ToLower()))
                {
                    mCrmId = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("label".ToLower()))
                {
                    mLabel = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("id".ToLower()))
                {
                    mId = Convert.ToInt32(lField.fieldValue);
                }

                if (lField.fieldName.ToLower().Equals("parentLabel".ToLower()))
                {
                    mParentLabel = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("sequence".ToLower()))
                {
                    mSequence = Convert.ToInt32(lField.fieldValue);
                }
            }
        }
    }

    /// <summary>
    /// One dictionary item read as a fault service. The customer type is mapped to a Segment
    /// instead of being kept as text.
    /// </summary>
    public class DictionaryFaultServiceItem
    {
        public string mCrmId;
        public string mLabel;
        public Segment mCustomerType;
        public string productId;
        public int mSequence = -1;

        public DictionaryFaultServiceItem(dictItem aDictItem)
        {
            foreach (dictField lField in aDictItem.dictField)
            {
                if (lField.fieldName.ToLower().Equals("crmId".ToLower()))
                {
                    mCrmId = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("label".ToLower()))
                {
                    mLabel = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("customerType".ToLower()))
                {
                    // "individual" maps to Ind and "business" to Biz, both without regard to case.
                    // Any other value maps to Unknown.
                    mCustomerType = lField.fieldValue.ToLower().Equals("individual".ToLower()) ? Segment.Ind : 
                        (lField.fieldValue.ToLower().Equals("business".ToLower()) ? Segment.Biz : Segment.Unknown) ;
                }

                if (lField.fieldName.ToLower().Equals("productId".ToLower()))
                {
                    productId = lField.fieldValue;
                }

                if (lField.fieldName.ToLower().Equals("sequence".ToLower()))
                {
                    mSequence = Convert.ToInt32(lField.fieldValue);
                }
            }
        }
    }
}
