/*
 * Fetches the offers shown to a customer from the offer URL and wraps each raw eCareOffers entry
 * in an OfferForYou that the UI can read. SetOutData stores the response and either rebuilds
 * ApiDataError from the result or flags the existing error as cached. OffersForYou then converts
 * the raw entries lazily. Each OfferForYou normalises one entry: it picks fallbacks for the
 * picture, description and id, replaces null strings with empty ones and copies the commitment
 * parameters into OfferParameter pairs.
 */
using System;
using System.Collections.Generic;
using QuareLix.DataModel.Api.ApiRawObjects.Ocp;
using QuareLix.Utils;

namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public class GetOfferForYouAPI: ApiBaseObject
    {
        /// <summary>
        /// Converted offers, filled on the first read of OffersForYou that finds raw offers.
        /// </summary>
        List<OfferForYou> mOffersForYou;
		
        private getOfferForYouAPIOut mOutRawObject;

        public GetOfferForYouAPI()
        {
            _apiDataType = ApiDataTypes.O_GET_ECARE_OFFER_FOR_YOU;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.UrlString = GlobalSettings.ApiOfferUrl;

            _apiDataIn = new getOfferForYouAPIIn() {
                @object = new ApiRawObjects.Ocp.Object() {
                    appVersion = GlobalSettings.AppVersionForApi
                }
            };
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var lTempOutData = lOutData as getOfferForYouAPIOut;
            mOutRawObject = lTempOutData;
            _apiDataOut = lTempOutData;
            if (!lCached)
            {
                ApiDataError = new ApiError(lTempOutData.result, ApiDataError);
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// After the first successful build the cached list is returned as it stands, so a later
        /// SetOutData does not change it. With no response, or no eCareOffers, a new empty list is
        /// returned and nothing is cached, so a later read still converts data that arrives
        /// afterwards.
        /// </summary>
        public List<OfferForYou> OffersForYou
        {
            get
            {
                if (mOffersForYou != null)
                    return mOffersForYou;

                if (mOutRawObject != null && mOutRawObject.eCareOffers != null)
                {
                    var list = new List<OfferForYou>();

                    foreach (eCareOffers offer in mOutRawObject.eCareOffers)
                    {
                        list.Add(new OfferForYou(offer));
                    }
                    return mOffersForYou = list;
                }
                return new List<OfferForYou>();
                            
            }
        }

        /// <summary>
        /// Copies one raw offer into plain properties and fills in fallbacks where the raw fields
        /// are empty.
        /// </summary>
        public class OfferForYou
        {
            public OfferForYou(eCareOffers eCareOffer)
            {
                mTemplate = eCareOffer.template;
                // The offer picture wins over the commitment parameter picture. If both are null
                // or empty, mOfferPicture stays null rather than empty. The description below
                // follows the same rule.
                if (!string.IsNullOrEmpty(eCareOffer.offerPicture))
                {
                    mOfferPicture = eCareOffer.offerPicture;  
                }
                else if(!string.IsNullOrEmpty(eCareOffer.commitmentParameterPicture))
                {
                    mOfferPicture = eCareOffer.commitmentParameterPicture;
                }
                if (!string.IsNullOrEmpty(eCareOffer.offerDescription))
                {
                    mOfferDescription = eCareOffer.offerDescription;    
                }
                
                else if (!string.IsNullOrEmpty(eCareOffer.commitmentParameterDescription))
                {
                    mOfferDescription = eCareOffer.commitmentParameterDescription;   
                }
                // bannerId is preferred and offer is only read when bannerId is empty. A
                // non-numeric bannerId such as "12a" throws, the error is logged, offer is not
                // tried and mOfferId stays 0.
                try
                {
                    if (!string.IsNullOrEmpty(eCareOffer.bannerId))
                    {
                        mOfferId = Int32.Parse(eCareOffer.bannerId);
                    }
                    else if (!string.IsNullOrEmpty(eCareOffer.offer))
                    {
                        mOfferId = Int32.Parse(eCareOffer.offer);
                    }
                }
                catch (Exception e)
                {
                    Log.e(this, "Error while parsing string to int", e);
                }
                // Null strings become "" so that display code reading these properties does not
                // meet null.
                mTerminalPrice = eCareOffer.terminalPrice ?? "";
                mMonthlyPayment = eCareOffer.monthlyPayment ?? "";
                mLoyalty = eCareOffer.loyalty ?? "";
                mRatePlan = eCareOffer.ratePlan ?? "";
                mPhonePicture = eCareOffer.phonePicture ?? "";
                mPhoneName = eCareOffer.phoneName ?? "";
                mOfferName = eCareOffer.offerName ?? "";

                // Each commitment parameter becomes a title/value pair, in the order the response
                // lists them.
                if (eCareOffer.commitmentParameters != null)
                {
                    foreach (var raw in eCareOffer.commitmentParameters)
                    {
                        mParameters.Add(new OfferParameter { mTitle = raw.commitmentParameterName, mValue = raw.commitmentParameterValue });
                    }
                }
            }
            public templateType mTemplate { get; set; }
            public string mOfferPicture { get; set; }
            public string mOfferDescription { get; set; }

            public string mTerminalPrice { get; set; }
            public string mMonthlyPayment { get; set; }
            public string mLoyalty { get; set; }
            public string mRatePlan { get; set; }

            public int mOfferId { get; set; }
            public string mPhonePicture { get; set; }
            public string mPhoneName { get; set; }

            public string mOfferName { get; set; }
            public List<OfferParameter> mParameters { get; set; } = new List<OfferParameter>();

            /// <summary>
            /// A cache key exists only for a positive id. An id of 42 gives "ocp-42", while 0 (an
            /// id that was missing or failed to parse) or a negative id gives null.
            /// </summary>
            public string OfferImageIdForCaching
            {
                get
                {
                    if (mOfferId <= 0)
                        return null;

                    return "ocp-" + mOfferId;
                }
            }
        }

        /// <summary>
        /// One name/value row taken from a commitment parameter.
        /// </summary>
        public class OfferParameter
        {
            public string mTitle { get; set; }
            public string mValue { get; set; }
        }
    }
}
