/*
 * Bindable label-value tile with an optional TextAbove. IsDataVisible is computed on each read, is
 * true when Label or Value is non-empty, and raises no change event of its own.
 */
using QuareLix.Mvvm;

namespace QuareLix.Tiles
{
    public class TileBase : BindableBase
    {
        public string TextAbove { get; set; }
        public string Label { get; set; }
        public string Value { get; set; }

        public bool IsDataVisible
        {
            get => !string.IsNullOrEmpty(Value) || !string.IsNullOrEmpty(Label);
        }

        public TileBase() { }

        public TileBase(string label, string value, string textAbove = "")
        {
            Label = label;
            Value = value;
            TextAbove = textAbove;
        }

    }
}
