/*
 * Describes one product owned by a user and stored as its own row. The [Ignore] flags are derived
 * from the id fields and are not stored.
 */
using QuareLix.DataModel.DataBase;
using SQLite;
using System.Linq;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;

namespace QuareLix.DataModel.UserLayer
{
    public class UserProduct : DataBaseBaseObject
    {
        public int mUserId { get; set; }
        public string mMainApiId { get; set; }
        public string mSecondApiId { get; set; }
        public string mLabel { get; set; }
        public string mSecondLabel { get; set; }
        public string mExtraData { get; set; }

        public string mProductId { get; set; }

        /// <summary>
        /// Defaulting to empty keeps new products non-Magnum and these fields non-null.
        /// </summary>
        public string mMagnumRelatedServiceId { get; set; } = string.Empty;
        public string mMagnumId { get; set; } = string.Empty;

        [Ignore]
        public bool mIsMagnum => !string.IsNullOrEmpty(mMagnumRelatedServiceId);

        [Ignore]
        public bool IsNeo => mProductId != null && mProductId.ToLower().Contains("NEOI".ToLower());

        [Ignore]
        public bool IsVideo => mProductId?.ToLower().Contains("VID".ToLower()) ?? false;
    }
}
