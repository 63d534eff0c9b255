/*
 * Customer segment: Ind, Biz, or Unknown when neither applies.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public enum Segment
    {
        Ind,
        Biz,
        Unknown
    }
}
