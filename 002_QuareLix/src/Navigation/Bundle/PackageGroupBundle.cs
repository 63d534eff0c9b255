/*
 * Passes one PackageGroupData object from the Mob API objects to the target page; it cannot be
 * reassigned afterwards.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class PackageGroupBundle : NavigationBundle
    {
        public PackageGroupData PackageGroupData { get; private set; }

        public PackageGroupBundle(PackageGroupData packageGroupData)
        {
            PackageGroupData = packageGroupData;
        }
    }
}
