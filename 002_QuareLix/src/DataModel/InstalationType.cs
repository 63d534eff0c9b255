/*
 * Installation origin: PREINSTALED or DOWNLOADED, with UNKNOWN as the zero default.
 */
namespace QuareLix.DataModel
{
    public enum InstalationType
    {
        UNKNOWN,
        PREINSTALED,
        DOWNLOADED
    }
}
