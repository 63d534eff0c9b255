/*
 * Registration page entry mode: NORMAL is 1 and AL_USER is 2, so no member has the default zero.
 */
namespace QuareLix.DataModel
{
    public enum RegistrationPageNavigationType
    {
        NORMAL = 1,
        AL_USER = 2,
    }
}
