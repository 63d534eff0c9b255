/*
 * One-method contract for hiding the on-screen keyboard.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface IKeyboard
    {
        void HideKeyboard();
    }
}
