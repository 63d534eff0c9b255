/*
 * Kind of registration field, an input or an assent, with UNKNOW as the zero default.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects
{
    public enum RegistrationFieldType
    {
        UNKNOW,
        INPUT,
        ASSENT
    }
}
