/*
 * Lists four server scenarios; APIINT is value 0 and API_LOCAL is 3.
 */
namespace QuareLix.Utils
{
    public enum ApgServerScenario
    {
        APIINT,
        APITEST_DEV,
        APITEST_TEST,
        API_LOCAL
    }
}
