/*
 * Value type of a parameter, such as MSISDN, text, money, date or range. UNKNOWN is the zero
 * default.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum ParameterType
    {
        UNKNOWN,
        MSISDN,
        TEXT,
        MONEY,
        MAC_ADDRESS,
        INTEGER,
        DATETIME,
        DATE,
        RANGE,
        VALUE,
        MULTIRANGE
    }
}
