/*
 * Two-value theme choice; Dark is value 0 and so the default of an unset field.
 */
namespace QuareLix.Enums
{
    public enum AppTheme
    {
        Dark,
        Light
    }
}
