/*
 * Mobile customer segment; Unknown comes first, so a default value is Unknown.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum MobileSegmentType
    {
        Unknown,
        Ind,
        Biz
    }
}
