/*
 * Whether a lock can be unlocked or not.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum LockType
    {
        CanUnlock,
        CanNotUnlock
    }
}
