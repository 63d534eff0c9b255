/*
 * Login screen variant: quick login, full login, welcome, or demo.
 */
namespace QuareLix.DataModel
{
    public enum LoginScreenType
    {
        QUICK_LOGIN,
        FULL_LOGIN,
        WELCOME,
        DEMO
    }
}
