/*
 * Outcome of a JSON API call: Success, Error, or Uknown at zero.
 */
namespace QuareLix.DataModel.Api.ApiJson
{
    public enum ResultStatus
    {
        Uknown,
        Success,
        Error
    }
}
