/*
 * Label-value tile with an optional copy button. The copy flag sets IsCopyButttonVisible, and both
 * commands stay null unless passed in. The base TapCommand is left unset.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class TileWithCommandInvoiceTransferInfo : TileWithCommand
    {
        public ICommand CopyCommand { get; set; }
        public ICommand ValueCommand { get; set; }
        public bool IsCopyButttonVisible { get; set; }

        public TileWithCommandInvoiceTransferInfo(string label, string value, bool copy = false, Command copyCommand = null, Command valueCommand = null) : base(label, value)
        {
            IsCopyButttonVisible = copy;
            CopyCommand = copyCommand;
            ValueCommand = valueCommand;
        }
    }
}
