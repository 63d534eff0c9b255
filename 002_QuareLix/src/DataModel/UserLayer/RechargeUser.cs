/*
 * Stored recharge recipient with name, number, default amount, contract type, mail and flags;
 * [Ignore] keeps mIsMyNumber out of the SQLite table. IsNullOrEmpty reports whether the fields
 * needed for the recipient's contract type are filled. GetPrepaidDefaultUser builds a new, unsaved
 * prepaid recipient for a product's own number. It fills mail and amount by decrypting stored
 * settings and falls back to the prepaid view model's default amount.
 */
using QuareLix.DataModel.Api;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.DataBase;
using QuareLix.Utils;
using QuareLix.ViewModel.System;
using QuareLix.ViewModel.Mob;
using QuareLix.Enums;
using SQLite;

namespace QuareLix.DataModel.UserLayer {
    public class RechargeUser : DataBaseBaseObject {
        /// <summary>
        /// New recipients start out shown on the dashboard unless a caller sets this to false.
        /// </summary>
        public bool mIsOnDashboard { get; set; } = true;

        public RechargeUser() { }

        public string mUserName { get; set; }

        public string mUserNumber { get; set; }

        public string mDefaultAmount { get; set; }

        public MobileContractType mUserType { get; set; }

        public string mUserMail { get; set; }

        public bool mIsContractRecharge { get; set; }

        /// <summary>
        /// This flag is not a column, so an instance read back from the table always has it false.
        /// </summary>
        [Ignore]
        public bool mIsMyNumber { get; set; }

        /// <summary>
        /// Non-prepaid recipients need name, number and amount. Prepaid recipients also need a
        /// mail, so a prepaid recipient whose mUserMail is empty returns true.
        /// </summary>
        public bool IsNullOrEmpty() {
            if(mUserType != MobileContractType.Prepaid) {
                return string.IsNullOrEmpty(mUserName) || string.IsNullOrEmpty(mUserNumber) || string.IsNullOrEmpty(mDefaultAmount);
            } else {
                return string.IsNullOrEmpty(mUserName) || string.IsNullOrEmpty(mUserNumber) || string.IsNullOrEmpty(mDefaultAmount) || string.IsNullOrEmpty(mUserMail);
            }
        }

        public static RechargeUser GetPrepaidDefaultUser(UserProduct product) {
            var rechargeUser = new RechargeUser {
                mIsMyNumber = true,
                mUserName = Str.PageRechargesStaticNumberName.Value(),
                mUserNumber = string.IsNullOrEmpty(product.mSecondApiId) ? string.Empty : product.mSecondApiId,
                mUserType = MobileContractType.Prepaid
            };

            var rechargeUserMail = (string)MOSetting.RechargeEmail;
            var rechargeAmount = (string)MOSetting.RechargeAmount;

            // When the mail setting is empty, mUserMail stays unset and IsNullOrEmpty returns true
            // for this prepaid recipient.
            if (rechargeUserMail != string.Empty) {
                rechargeUser.mUserMail = rechargeUserMail.DecryptString();
            }

            // When no amount is stored, the prepaid default from the view model is used, so
            // mDefaultAmount is set on both branches.
            if (rechargeAmount != string.Empty) {
                rechargeUser.mDefaultAmount = rechargeAmount.DecryptString();
            }else {
                rechargeUser.mDefaultAmount = RechargeUserAccountChargeMobViewModel.DefaultValueForPrepaid;
            }

            return rechargeUser;
        }
    }
}
