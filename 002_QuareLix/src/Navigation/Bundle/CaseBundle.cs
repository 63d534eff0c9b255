/*
 * Passes one Case object to the target page, fixed at construction.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class CaseBundle : NavigationBundle
    {
        public Case Case { get; private set; }

        public CaseBundle(Case caseItem)
        {
            Case = caseItem;
        }
    }
}
