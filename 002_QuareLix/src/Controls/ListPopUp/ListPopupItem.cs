/*
 * Holds one list popup entry: a display title and a command that runs the given action.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.Controls.ListPopUp
{
    public class ListPopupItem
    {
        public string Title { get; set; }
        public ICommand TapCommand { get; set; }
        public ListPopupItem(string title, System.Action tapCommand)
        {
            Title = title;
            // Wrapping the action in a Xamarin.Forms Command lets bindings invoke it through
            // ICommand.
            TapCommand = new Command(tapCommand);
        }
    }

}
