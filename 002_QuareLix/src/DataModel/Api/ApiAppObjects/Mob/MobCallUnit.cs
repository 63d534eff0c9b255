/*
 * Units a mobile usage amount is given in; other comes first, with value zero.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum MobCallUnit
    {
        other,
        min,
        S,
        W,
        M,
        K,
        PLN
    }
}
