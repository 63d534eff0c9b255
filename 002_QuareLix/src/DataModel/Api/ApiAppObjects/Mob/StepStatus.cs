/*
 * State of a step: active, inactive, used, or NONE.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum StepStatus
    {
        ACTIVE,
        INACTIVE,
        USED,
        NONE
    }
}
