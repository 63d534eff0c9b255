/*
 * One-method contract for opening developer settings.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface IOpenDeveloperSettings
    {
        void OpenDeveloperSetting();
    }
}
