using System;
using QuareLix.DataModel.DataBase;

namespace QuareLix.DataModel.Api.Cache
{
    /// <summary>
    /// One stored API reply (table ApiCachedData), keyed by type and, where set, a unique key.
    /// </summary>
    public class ApiCachedData : DataBaseBaseObject
    {
        public ApiDataTypes mType { get; set; }
        public string mUniqueKeyPerReq { get; set; }
        public DateTime mTimeStamp { get; set; }
        public bool mInvalidated { get; set; }
        public string ApiRawData { get; set; }
    }
}
