/*
 * One-method contract whose implementation closes the application.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface ICloseApp
    {
        void CloseApplication();
    }
}
