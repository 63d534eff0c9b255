/*
 * Holds a user record that SQLite-net persists, plus the user's products, which are kept only in
 * memory because that list is marked [Ignore]. Almost every derived member reads mProductsList, so
 * that list must be filled before they return useful values. The selected product's second id is
 * resolved lazily and cached. The Magnum values come from the first product with a non-empty
 * related service id. LastUsedUserProduct and GetMobileProduct then find the product whose second
 * id matches the cached one. The enums define the login types, user types and authorization
 * outcomes used with the record.
 */
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using SQLite;

namespace QuareLix.DataModel.UserLayer
{
    public class User : DataBaseBaseObject
    {
        /// <summary>
        /// Backing cache for mProductSecondApiId; while it is null the getter recomputes it from
        /// the product list.
        /// </summary>
        private string _ProductSecondApiId;

        #region Server Data Attributes

        public string mUserName { get; set; }
        public string mAccessTokenEncrypted { get; set; }
        public string mSecretTokenEncrypted { get; set; }
        public UserType mUserType { get; set; }
        public bool mActiveAccount { get; set; }
        public bool mAdvertisingEnabled { get; set; } = true;
        public bool mTemporrary { get; set; }
        public LoginType mLoginType { get; set; }
        public System.DateTime mTimeStamp { get; set; }
        public System.DateTime mApiTimeStamp { get; set; }

        public bool mIsFirstNotificationUsed { get; set; }
        public bool mIsSecondNotificationUsed { get; set; }
        public string mTechId { get; set; }
        public string mUploadedAdvertisingId { get; set; }

        public string mProductSecondApiId
        {
            get
            {
                // The id is resolved only once, on the first read after the list has items. Later
                // changes to the list do not update it unless the setter is used first.
                if (_ProductSecondApiId == null && mProductsList != null && mProductsList.Count != 0)
                {
                    // For FIX users the first product always wins. With [A(second "x", main "y"),
                    // B(second "z", main "z")], a FIX user gets "x" and any other type gets "z".
                    if (mUserType == UserType.FIX)
                    {
                        _ProductSecondApiId = mProductsList.ElementAt(0).mSecondApiId;
                    }
                    else
                    {
                        // For other types, the preferred product is the one whose second id equals
                        // its main id; products with a null mSecondApiId are skipped.
                        var product = mProductsList.FirstOrDefault(item => item.mSecondApiId != null && item.mSecondApiId.Equals(item.mMainApiId));

                        // Falls back to the first product when no second id equals its main id.
                        if (product == null)
                            product = mProductsList[0];

                        _ProductSecondApiId = product.mSecondApiId;
                    }
                }

                return _ProductSecondApiId;
            }
            set => _ProductSecondApiId = value;
        }

        public string mSIMId { get; set; }

        #endregion

        /// <summary>
        /// [Ignore] keeps these plaintext tokens out of the SQLite table; only the encrypted fields
        /// are stored.
        /// </summary>
        [Ignore]
        public string mAccessToken { get; set; }
        [Ignore]
        public string mSecretToken { get; set; }

        [Ignore]
        public List<UserProduct> mProductsList { get; set; }
        [Ignore]
        public bool mIsResolved
        {
            get
            {
                if (mProductsList != null && mProductsList.Count != 0)
                {
                    return true;
                }

                return false;
            }
        }

        [Ignore]
        public bool mIsMagnum
        {
            get
            {
                if (mProductsList != null && mProductsList.Count != 0)
                {
                    var product = mProductsList.FirstOrDefault(item => !string.IsNullOrEmpty(item.mMagnumRelatedServiceId));
                    return product != null;
                }
                return false;
            }
        }

        [Ignore]
        public string mMagnumReleated
        {
            get
            {
                if (mProductsList != null && mProductsList.Count != 0)
                {
                    var product = mProductsList.FirstOrDefault(item => !string.IsNullOrEmpty(item.mMagnumRelatedServiceId));
                    if (product != null)
                    {
                        // MOBILE users get the matching product's own second id and FIX users get
                        // the related service id. Any other type gets an empty string.
                        if (mUserType == UserType.MOBILE)
                        {
                            return product.mSecondApiId;
                        }
                        if (mUserType == UserType.FIX)
                        {
                            return product.mMagnumRelatedServiceId;
                        }
                    }
                }
                return string.Empty;
            }
        }

        [Ignore]
        public string mMagnumReleatedFix
        {
            get
            {
                if (mProductsList != null && mProductsList.Count != 0)
                {
                    var product = mProductsList.FirstOrDefault(item => !string.IsNullOrEmpty(item.mMagnumRelatedServiceId));
                    if (product != null)
                    {
                        return product.mMagnumRelatedServiceId;
                    }
                }
                return string.Empty;
            }
        }

        [Ignore]
        public bool IsFixPaymentService => mUserType == UserType.FIX || (mIsMagnum && mUserType == UserType.MOBILE);
        [Ignore]
        public string CurrentUserAccId => (mIsMagnum && mUserType == UserType.MOBILE) ? mMagnumReleatedFix : mProductsList[0].mMainApiId;

        public UserProduct LastUsedUserProduct()
        {
            UserProduct product = null;
            if (mProductsList != null && mProductsList.Count != 0)
            {
                // Compares against the lazily resolved id, so this read also fills the cache.
                product = mProductsList.FirstOrDefault(item => mProductSecondApiId.Equals(item.mSecondApiId));

                if (product == null)
                    product = mProductsList[0];
            }
            else
            {
                // An empty or null list yields a new blank product rather than null.
                product = new UserProduct();
            }
            return product;
        }

        public MobProduct GetMobileProduct()
        {
            if (mUserType != UserType.MOBILE)
                return null;
            // The product's mExtraData is what MobProduct is built from.
            var product = LastUsedUserProduct();
            if (product == null)
                return null;
            return new MobProduct(product.mExtraData);
        }

        public override string ToString()
        {
            return "Name: " + mUserName + ", is active: " + mActiveAccount + ", type: " + mUserType;
        }
    }

    public enum AuthorizationResult
    {
        OK = 1,
        BAD_LOGIN_PASSWORD = 2,
        OTHER = 3,
        BLACK_OUT = 4,
        NET_AUTH_SMS = 6,
        WRONG_SMS_TOKEN = 7,
        WRONG_SMS_TOKEN_BLOCKED = 8,
        AUTOLOGIN_OFF = 9,
        NO_INTERNET = 10
    }

    public enum LoginType
    {
        LOGIN_PASSWORD,
        AUTO,
        SMS,
        /// <summary>
        /// These aliases share underlying values with the first three names (for example ECARE and
        /// o2 are 0, and MSISDN is 2). Converting such a value back to text may therefore yield any
        /// of its names.
        /// </summary>
        ECARE = LOGIN_PASSWORD, AccountLogin = LOGIN_PASSWORD, o2 = LOGIN_PASSWORD, API_1_101 = LOGIN_PASSWORD,
        MSISDN = SMS, WithoutPassword = AUTO,
        /// <summary>
        /// Evaluates to 3, the first value not used by another name.
        /// </summary>
        Fmc = SMS + 1,
    }

    public enum UserType
    {
        UNKNOWN = 0,
        MOBILE = 1,
        FIX = 2,
        PROSPECT = 3,
    }
}
