/*
 * Bindable labelled option whose IsRadioButtonSelected notifies on change. Nothing here clears the
 * other tiles when one is selected.
 */
using QuareLix.Mvvm;

namespace QuareLix.Tiles
{
    public class RadioButtonTile : BindableBase
    {
        private bool _isRadioButtonSelected;

        public bool IsRadioButtonSelected
        {
            get => _isRadioButtonSelected;
            set => SetProperty(ref _isRadioButtonSelected, value);
        }

        public string Label { get; set; }

        public RadioButtonTile(string label, bool isRadioButtonSelected = false)
        {
            Label = label;
            IsRadioButtonSelected = isRadioButtonSelected;
        }
    }
}
