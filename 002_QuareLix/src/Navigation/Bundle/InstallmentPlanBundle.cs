/*
 * Passes an installment plan together with its details, both nested cover-page types; unlike most
 * bundles, both stay settable after construction.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class InstallmentPlanBundle : NavigationBundle
    {
        public GetCoverPages.InstalmentPlan Plan { get; set; }

        public GetCoverPages.InstalmentDetail Details { get; set; }

        public InstallmentPlanBundle(GetCoverPages.InstalmentPlan plan, GetCoverPages.InstalmentDetail details)
        {
            Plan = plan;
            Details = details;
        }
    }
}
