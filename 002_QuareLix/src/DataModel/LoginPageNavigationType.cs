/*
 * Why the login page is shown, for example a fresh start, logoff, change of user, auto-logoff or
 * invalid tokens.
 */
namespace QuareLix.DataModel
{
    public enum LoginPageNavigationType
    {
        APP_FRESH_START,
        START,
        LOGOFF,
        CHANGE_USER,
        AL_USER,
        AUTO_LOGOFF,
        INVALID_TOKENS,
        NET_AUTH_SMS,
        AFTER_REGISTRATION,
    }
}
