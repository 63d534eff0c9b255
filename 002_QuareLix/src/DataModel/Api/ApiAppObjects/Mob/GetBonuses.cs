/*
 * Requests the bonus list for lMsisdn with caching turned off and turns the reply into Bonus
 * items. SetOutData stores the raw reply. The Bonuses getter then reads the rows of its first
 * table, taking each row's name and its first column value as an optional end date.
 */
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    class GetBonuses : ApiBaseObject
    {
        private getBonusesAPIOut mOutRawObject;

        public GetBonuses(string lMsisdn) : base(QuareLix.Utils.GlobalSettings.AppVersionForApi, lMsisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_BONUSES;
            ApiDataConfiguration = new ApiConfiguration()
            {
                CacheEnabled = false
            };

            var lApiRawObject = new getBonusesAPIIn
            {
                @object = _rawObject as ApiRawObjects.Teldero.@object
            };
            _apiDataIn = lApiRawObject;
        }

        /// <summary>
        /// Set raw out object after api call.
        /// </summary>
        /// <param name="lOutData">Object recived from API call.</param>
        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var lGetBonusesOut = lOutData as getBonusesAPIOut;

            mOutRawObject = lGetBonusesOut;
            _apiDataOut = lGetBonusesOut;

            if (!lCached)
            {
                // On a fresh call, a null reply keeps the previous ApiDataError.
                if (lGetBonusesOut != null)
                {
                    ApiDataError = new ApiError(lGetBonusesOut.result, ApiDataError);
                }
            }
            else
            {
                ApiDataError.CachedData = true;
            }
        }

        /// <summary>
        /// Get Bonuses list
        /// </summary>
        public List<Bonus> Bonuses
        {
            get
            {
                // Only table[0] is read, and any further tables are ignored. Null is returned when
                // there is no reply, no table or no rows array.
                if (mOutRawObject != null && mOutRawObject.table != null && mOutRawObject.table.Length > 0 && mOutRawObject.table[0].row != null)
                {
                    // A new list is built on every read, so repeated reads parse the rows again.
                    List<Bonus> lBonusesList = new List<Bonus>();


                    foreach (row raw in mOutRawObject.table[0].row)
                    {
                        try
                        {
                            // A missing or empty first column gives a null end date. Otherwise the
                            // value is parsed with the invariant culture; text that does not parse
                            // throws, so that row is logged and skipped while the other rows are
                            // kept.
                            lBonusesList.Add(new Bonus(raw.name,
                                                        (raw.columnValue != null && raw.columnValue.Length > 0 && !string.IsNullOrEmpty(raw.columnValue[0].value) ?
                                                         (DateTime?)DateTime.Parse(raw.columnValue[0].value, CultureInfo.InvariantCulture) : (DateTime?)null)));
                        }
                        catch (Exception ex)
                        {
                            Log.e(this, "Can not create Bonus object", ex);
                        }
                    }

                    return lBonusesList;
                }
                return null;
            }
        }
    }

    public class Bonus
    {
        public string mName { get; set; }
        public DateTime? mEndDate { get; set; }

        public Bonus(string lName, DateTime? lEndDate)
        {
            mName = lName;
            mEndDate = lEndDate;
        }
    }
}
