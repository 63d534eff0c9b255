/*
 * Pairs an installment plan with its detail record as two settable properties.
 */
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.GetCoverPages;

namespace QuareLix.ViewModel.Mob
{
    public class InstallmentPlanNavigationData
    {
        public InstalmentPlan Plan { get; set; }
        public InstalmentDetail Details { get; set; }
    }
}
