/*
 * Whether a manage request adds or removes an item.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public enum ManageAction
    {
        Add,
        Remove
    }
}
