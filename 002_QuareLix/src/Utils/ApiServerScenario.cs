/*
 * Lists API server scenarios; PROD is value 0, the default of an unset field.
 */
namespace QuareLix.Utils
{
    public enum ApiServerScenario
    {
        PROD,
        LOCAL_SERVER,
        MAPPRE,
        MAPSTK,
        STAGING,
        STG10,
        PROBLEMY_ZASLEPKA
    }
}
