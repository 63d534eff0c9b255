/*
 * Plain, non-notifying tile with a Title, a themed icon, a TapCommand and an untyped
 * SquareEntryItem, so later changes to these values are not pushed to bindings.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class ItemSecondTileWithIcon
    {
        public string Title { get; set; }
        public object SquareEntryItem { get; set; }
        public ImageSource ThemedIconSource { get; set; }

        public ICommand TapCommand { get; set; }

        public ItemSecondTileWithIcon() { }

        public ItemSecondTileWithIcon(string title, ImageSource source)
        {
            Title = title;
            ThemedIconSource = source;
        }
    }
}
