/*
 * Marks a prepaid package as MAIN, EXTRA or DATA, with NONE as the zero default.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum PrepaidPackageMarker
    {
        NONE,
        MAIN,
        EXTRA,
        DATA
    }
}
