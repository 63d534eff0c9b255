/*
 * Passes the recharge user and the mobile contract type; when the type is omitted it defaults to
 * MobileContractType.Unknown, and both stay fixed after construction.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.DataModel.UserLayer;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class RechargeBundle : NavigationBundle
    {
        public RechargeUser User { get; private set; }

        public MobileContractType ContractType { get; private set; }

        public RechargeBundle(RechargeUser user, MobileContractType contractType = MobileContractType.Unknown)
        {
            User = user;
            ContractType = contractType;
        }
    }
}
