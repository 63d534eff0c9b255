/*
 * Bindable tile pairing a Title with a GoToCategoryCommand that is set from outside.
 */
using System.Windows.Input;
using QuareLix.Mvvm;

namespace QuareLix.Tiles
{
    public class CategoryTile : BindableBase
    {
        public string Title { get; set; }
        public ICommand GoToCategoryCommand { get; set; }
    }
}
