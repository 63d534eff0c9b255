/*
 * Enumerates the values s1, s2 and s3, with s1 as the zero default.
 */
namespace QuareLix.DataModel.Api
{
    public enum ApiTestScenario
    {
        s1,
        s2,
        s3
    }
}
