/*
 * Mobile contract kind: prepaid, postpaid, mixed or business, with Unknown as zero.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum MobileContractType
    {
        Unknown,
        Prepaid,
        Postpaid,
        Mix,
        Biz
    }
}
