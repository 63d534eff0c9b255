namespace QuareLix.DataModel.UserLayer
{
    using Api;
    using Api.ApiAppObjects.Mob;
    using Newtonsoft.Json;
    using SQLite;
    using Utils.Messages;

    /// <summary>
    /// Values are explicit and 5 is skipped, so numeric codes must not be renumbered.
    /// </summary>
    public enum AuthorizationResult
    {
        OK = 1,
        BAD_LOGIN_PASSWORD = 2,
        OTHER = 3,
        BLACK_OUT = 4,
        NET_AUTH_SMS = 6,
        WRONG_SMS_TOKEN = 7,
        WRONG_SMS_TOKEN_BLOCKED = 8,
        AUTOLOGIN_OFF = 9,
        NO_INTERNET = 10
    }

    public enum LoginType
    {
        LOGIN_PASSWORD,
        AUTO,
        SMS,
    }

    /// <summary>
    /// Explicit values keep stored numbers stable; UNKNOWN is 0, the default.
    /// </summary>
    public enum UserType
    {
        UNKNOWN = 0,
        MOBILE = 1,
        FIX = 2,
        PROSPECT = 3,
    }
}
