/*
 * TileBase with an optional TapCommand and an IsStrikeNeeded flag. The two-argument constructor
 * leaves TapCommand null and TextAbove empty.
 */
using System.Windows.Input;

namespace QuareLix.Tiles
{
    public class TileWithCommand : TileBase
    {
        public ICommand TapCommand { get; set; }
        public bool IsStrikeNeeded { get; set; }

        public TileWithCommand() : base() { }

        public TileWithCommand(string label, string value) : base(label, value) { }

        public TileWithCommand(string label, string value, ICommand command) : base(label, value)
        {
            TapCommand = command;
        }

    }
}
