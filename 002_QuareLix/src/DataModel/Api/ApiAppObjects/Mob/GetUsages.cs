/*
 * Builds requests for the usages call in two forms and turns the response into lists for display.
 * The first constructor asks for a one-row page for a single API code with usages off. The second
 * asks for a date-sorted, paged list with an optional filter chosen by a number. After the call,
 * SetOutData keeps the response, which GetMaxPageNumber, mAggregatedConnections and
 * GetConnectionsList read. MoveToUsagesPage changes the page in the stored request before it is
 * sent again. ConnectionDetails turns one raw usage row into display values by parsing its type
 * and unit.
 */
using System;

using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    internal class GetUsages : ApiBaseObject
    {
        private getUsagesAPIOut mOutRawObject;

        public GetUsages(string   msisdn
                       , string   apiCode
                       , DateTime dateFrom
                       , DateTime? dateTo = null
            )
            : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_USAGES;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;
            getUsagesAPIIn tIn = new getUsagesAPIIn();
            tIn.@object = _rawObject as @object;
            // dateTo falls back to the current local time at construction, so a request kept and
            // resent later still ends at that earlier moment.
            if (dateTo == null)
            {
                dateTo = DateTime.Now;
            }
            // Both bounds use the same second-precision pattern that ConnectionDetails later
            // expects in trxDate.
            tIn.dateTo = dateTo.Value.ToString("yyyy-MM-dd HH:mm:ss");
            tIn.dateFrom = dateFrom.ToString("yyyy-MM-dd HH:mm:ss");
            tIn.packet = new packet();
            // Page 1 with at most one row; with maxRows 1, GetMaxPageNumber equals the allRows
            // total reported in the response packet.
            tIn.packet.maxRows = 1;
            tIn.packet.number = 1;
            tIn.packet.countAll = packetCountAll.yes;

            // The single API code is sent wrapped in a one-element array.
            tIn.apiCode = new string[] { apiCode };
            tIn.usages = false;
            // The serializer emits usages only when usagesSpecified is true, so the false value is
            // actually sent.
            tIn.usagesSpecified = true;

            _apiDataIn = tIn;
        }

        public GetUsages(string    msisdn
                       , DateTime  dateFrom
                       , int       maxUsagesRow
                       , int       usagesPageNumber
                       , DateTime? dateTo = null
                       , int       filterType = 0
            ) : base(GlobalSettings.AppVersionForApi, msisdn)
        {
            _apiDataType = ApiDataTypes.M_GET_USAGES;
            ApiDataConfiguration = new ApiConfiguration();
            ApiDataConfiguration.CacheEnabled = false;
            getUsagesAPIIn tIn = new getUsagesAPIIn();
            tIn.@object = _rawObject as @object;
            if (dateTo == null)
            {
                dateTo = DateTime.Now;
            }
            tIn.dateTo = dateTo.Value.ToString("yyyy-MM-dd HH:mm:ss");
            tIn.dateFrom = dateFrom.ToString("yyyy-MM-dd HH:mm:ss");
            // A single sort key: transaction date, descending, priority 1; orderProritySpecified
            // lets the priority be serialized.
            tIn.sortOrder = new usageOrder[1];
            tIn.sortOrder[0] = new usageOrder();
            tIn.sortOrder[0].name = usageOrderName.trxDate;
            tIn.sortOrder[0].order = usageOrderOrder.DESC;
            tIn.sortOrder[0].orderPrority = 1;
            tIn.sortOrder[0].orderProritySpecified = true;
            tIn.packet = new packet();
            // maxUsagesRow sets the page size and usagesPageNumber the page; for example 20 and 3
            // ask for the third page of twenty rows.
            tIn.packet.maxRows = maxUsagesRow;
            tIn.packet.number = usagesPageNumber;
            tIn.packet.countAll = packetCountAll.yes;
            tIn.usages = true;
            tIn.usagesSpecified = true;

            // filterType 0 sends no appliedFilters at all; any other value creates one whose
            // destination and number filters stay null.
            if (filterType != 0)
            {
                tIn.appliedFilters = new appliedFilters();
                // Values 1 to 4 pick a list of usage type codes; any other non-zero value except
                // 5, such as 7, gets null from GetUsagesFilterTable and so sends an appliedFilters
                // with neither a usage nor a value filter.
                if (filterType != 5)
                {
                    tIn.appliedFilters.usageFilter = GetUsagesFilterTable(filterType);
                    tIn.appliedFilters.valueFilter = null;
                }
                else
                {
                    // Value 5 replaces the type filter with a value filter whose lowerAmount is
                    // 0.01, with its Specified flag set so it is serialized.
                    tIn.appliedFilters.usageFilter = null;
                    var tValueFilter = new valueFilter();
                    tValueFilter.lowerAmount = 0.01;
                    tValueFilter.lowerAmountSpecified = true;
                    tIn.appliedFilters.valueFilter = tValueFilter;
                }
                tIn.appliedFilters.destNetFilter = null;
                tIn.appliedFilters.numberFilter = null;
            }

            _apiDataIn = tIn;
        }

        /// <summary>
        /// Maps a filter number to the usage type codes sent as usageFilter: 1 voice codes, 2
        /// message codes, 3 data codes, 4 roaming and abroad codes; any other number gives null.
        /// </summary>
        private string[] GetUsagesFilterTable(int filterTypeId)
        {
            switch (filterTypeId)
            {
                case 1:
                    /*Ppolaczenia głosowe :
                        VOICE
                        VOLTE
                        VOWIFI */
                    return new string[] { "VOICE", "VOLTE", "VOWIFI" };

                case 2:
                    /*
                        Wiadomości
                        SMS
                        MMS
                        MT
                        SMSOWIFI */
                    return new string[] { "SMS", "MMS", "MT", "SMSOWIFI" };

                case 3:
                    /*Usługi danych
                        DATA
                        CDMA */
                    return new string[] { "DATA", "CDMA" };

                case 4:
                    /*Połączenia za granicą
                        ROAMING
                        DATAROUT
                        SMSROUT
                        MMSROUT
                        VOICEROUT
                        VOICERIN
                        VOWIFI_ABROAD
                        SMSOWIFI_ABROAD */
                    return new string[] { "ROAMING", "DATAROUT", "SMSROUT", "MMSROUT", "VOICEROUT", "VOICERIN", "VOWIFI_ABROAD", "SMSOWIFI_ABROAD" };

                default: return null;
            }
        }

        /// <summary>
        /// Changes only the page number inside the stored request, so it must be called before the
        /// request is sent again; the old response stays in mOutRawObject until SetOutData runs.
        /// </summary>
        public void MoveToUsagesPage(int lPageNumber)
        {
            var tInPacket = (_apiDataIn as getUsagesAPIIn)?.packet;
            if (tInPacket != null)
            {
                tInPacket.number = lPageNumber;
            }
            else
            {
                // Reached only when _apiDataIn is not a getUsagesAPIIn or has no packet; the page
                // is then left unchanged.
                Log.d(this, "can't proceed, packet not initialized");
            }
        }

        /// <summary>
        /// Divides the reported total by the page size and rounds up: allRows 45 with maxRows 20
        /// gives 2.25, so 3 pages; allRows 0 gives 0.
        /// </summary>
        public int GetMaxPageNumber()
        {
            try
            {
                // No response, no packet or a page size of 0 all count as one page, which also
                // keeps the division below from dividing by zero.
                if (mOutRawObject == null || mOutRawObject.packet == null || mOutRawObject.packet.maxRows == 0)
                    return 1;

                return (int)Math.Ceiling(((double)mOutRawObject.packet.allRows / (double)mOutRawObject.packet.maxRows));
            }
            catch
            {
                Log.d(this, "Unable to count max page numbers in GetUsages");
            }
            return 1;
        }

        public override void SetOutData(object lOutData, bool lCached = false)
        {
            var tOut = lOutData as getUsagesAPIOut;
            mOutRawObject = tOut;
            _apiDataOut = tOut;
            // Fresh data rebuilds ApiDataError from the result only when a response arrived; a
            // null response leaves it unchanged, and cached data just marks it as cached.
            if (!lCached)
            {
                if (tOut != null)
                    ApiDataError = new ApiError(tOut.result, ApiDataError);
            }
            else
                ApiDataError.CachedData = true;
        }

        /// <summary>
        /// Returns a copy of the aggregated rows, or an empty list, never null, so callers can
        /// iterate it without checks.
        /// </summary>
        public List<billingAggregatedData> mAggregatedConnections
        {
            get
            {
                List<billingAggregatedData> returnList = new List<billingAggregatedData>();
                if (mOutRawObject != null && mOutRawObject.aggregatedData != null)
                {
                    returnList = mOutRawObject.aggregatedData.ToList();
                }

                return returnList;
            }
        }

        /// <summary>
        /// Converts each raw usage row; a row that throws, such as one whose trxDate has another
        /// layout, is logged and skipped, and the rest are sorted newest first. Returns an empty
        /// list when there is no response or no usage array.
        /// </summary>
        public List<ConnectionDetails> GetConnectionsList()
        {
            List<ConnectionDetails> returnList = new List<ConnectionDetails>();
            if (mOutRawObject != null && mOutRawObject.usage != null)
            {
                foreach (var item in mOutRawObject.usage)
                {
                    try
                    {
                        returnList.Add(new ConnectionDetails(item));
                    }
                    catch (Exception e)
                    {
                        Log.e(this, "can not create connection details object", e);
                    }
                }

                returnList = returnList.OrderByDescending(item => item.mConnectionTimeStamp).ToList();
            }

            return returnList;
        }
    }
    
    public class ConnectionDetails
    {
        public DateTime    mConnectionTimeStamp;
        public string      mConnectionTimeStampString;
        public string      mDialedNumber;
        public string      mCallName;
        public string      mCallDurationString;
        /// <summary>
        /// Parsed from usageType; unknown or missing values become OTHER.
        /// </summary>
        public MobCallType mCallType;
        public MobCallUnit mCallUnit;
        public string      mCallTypeString;
        public double      mCost;
        public string      mDestination;

        public ConnectionDetails(usage lApiRawCall)
        {
            // ParseExact throws on any other layout, and GetConnectionsList catches this to skip
            // the row.
            mConnectionTimeStamp = DateTime.ParseExact(lApiRawCall.trxDate, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

            // The display date keeps only day, month and year, separated by dots, and drops the
            // time.
            mConnectionTimeStampString = mConnectionTimeStamp.ToString("dd.MM.yyyy");

            mDialedNumber = lApiRawCall.tgCli;
            // destNet feeds both mCallName and mDestination; mDestination stays null when destNet
            // is null or empty.
            mCallName = lApiRawCall.destNet;
            mCallType = GetCallType(lApiRawCall.usageType);
            mCallUnit = GetUnitType(lApiRawCall.unit);
            // mCallUnit must already be set here, because it decides how the volume is read.
            mCallDurationString = GetMCallDurationString(lApiRawCall.volume, mCallUnit, lApiRawCall.grossAmount);
            mCallTypeString = GetMobCallTypeString(mCallType);
            mCost = lApiRawCall.grossAmount;
            if (lApiRawCall.destNet != null && lApiRawCall.destNet.Length != 0)
            {
                mDestination = lApiRawCall.destNet;
            }
        }

        /// <summary>
        /// Turns the raw volume into text according to the unit. An empty volume counts as 0, or as
        /// 1 for W and M. A parse failure or an unhandled unit gives an empty string.
        /// </summary>
        string GetMCallDurationString(string lVolume, MobCallUnit lUnitType, double lCost)
        {
            try
            {
                if (lUnitType == MobCallUnit.min)
                {
                    if (lVolume == null || lVolume.Length == 0) lVolume = "0";
                    // Minutes become seconds before formatting: volume 2.5 gives 150 seconds.
                    return ValueConverter.HumanReadableSecondsCount(double.Parse(lVolume, CultureInfo.InvariantCulture) * 60);
                }
                else if (lUnitType == MobCallUnit.S)
                {
                    if (lVolume == null || lVolume.Length == 0) lVolume = "0";
                    return ValueConverter.HumanReadableSecondsCount(double.Parse(lVolume, CultureInfo.InvariantCulture));
                }
                else if (lUnitType == MobCallUnit.W || lUnitType == MobCallUnit.M) // W -> SMS
                {
                    // Message counts show the volume text as it stands, unparsed, with the amount
                    // label.
                    if (lVolume != null && lVolume.Length != 0)
                        return $"{lVolume} {Str.AMOUNT_LABEL.Value()}";
                    return $"1 {Str.AMOUNT_LABEL.Value()}";
                }
                else if (lUnitType == MobCallUnit.K)
                {
                    if (lVolume == null || lVolume.Length == 0) lVolume = "0";
                    // Kilobytes become bytes: volume 3 gives 3072; a fractional volume such as 1.5
                    // fails long.Parse and ends in the empty string.
                    return ValueConverter.HumanReadableByteCount(long.Parse(lVolume, CultureInfo.InvariantCulture) * 1024, 1);
                }
                else if (lUnitType == MobCallUnit.PLN || lUnitType == MobCallUnit.other)
                {
                    // For currency and unknown units the gross amount is shown instead of the
                    // volume.
                    return $"{lCost} {Str.PlnLabel.Value()}";

                }
            }
            catch
            {
                Log.d(this, $"Unable to get duration string for: {lVolume} {lCost}");
            }
            return "";
        }

        private MobCallType GetCallType(string lRawCallType)
        {
            try
            {
                // Enum.Parse is case-sensitive and throws on null or an unknown name, which falls
                // through to OTHER; a numeric string parses even when no member has that value.
                var tParsed = Enum.Parse(typeof(MobCallType), lRawCallType) as MobCallType?;
                if (tParsed != null)
                {
                    return tParsed.Value;
                }
            }
            catch
            {
                Log.e("", "Unable to cast mob calltype string");
            }
            return MobCallType.OTHER;
        }

        private MobCallUnit GetUnitType(string lRawCallType)
        {
            try
            {
                // Same rule as GetCallType, falling back to other.
                var tParsed = Enum.Parse(typeof (MobCallUnit), lRawCallType) as MobCallUnit?;
                if (tParsed != null)
                {
                    return tParsed.Value;
                }
            }
            catch
            {
                Log.e("", "Unable to cast mob calltype string");
            }
            return MobCallUnit.other;
        }

        private string GetMobCallTypeString(MobCallType lCallType)
        {
            // Listed types get localized labels; any other type, such as OTHER, shows its enum
            // name in upper case.
            switch (lCallType)
            {
                case MobCallType.CDMA:
                    return Str.CDMA.Value();
                case MobCallType.DATA:
                    return Str.DATA.Value();
                case MobCallType.ROAMING:
                    return Str.ROAMING.Value();
                case MobCallType.VOICE:
                    return Str.VOICE.Value();

                case MobCallType.MT:
                    return Str.MT.Value();
                case MobCallType.MMS:
                    return Str.MMS.Value();
                case MobCallType.SMS:
                    return Str.SMS.Value();
                default:
                    return lCallType.ToString().ToUpperInvariant();
            }
        }
    }
}
