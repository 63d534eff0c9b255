/*
 * Bindable assent entry that derives its display name and icon from its constructor arguments.
 * AssentTitle keeps the plain name, while AssentName may gain a required marker. PinImage is
 * picked by matching the id against the code constants. IsSelected starts false and, like
 * IsRequired, notifies on change.
 */
using QuareLix.Mvvm;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;


namespace QuareLix.Tiles
{
    public class OdeAssent : BindableBase
    {
        private const string _buyCode = "3849";
        private const string _pinCode = "3850";
        private const string _voucherCode = "3851";

        private const string _buyImage = "asset_buy";
        private const string _pinImage = "asset_pin";
        private const string _voucherImage = "asset_voucher";

        public string AssentId { get; set; }
        public string AssentTitle { get; set; }
        public string AssentName { get; set; }
        public string AssentDesc { get; set; }
        public string AssentStateAText { get; set; }
        public string PinImage { get; set; }
        public assent ApiAssentSource { get; set; }

        private bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        private bool _isRequired;
        public bool IsRequired
        {
            get => _isRequired;
            set => SetProperty(ref _isRequired, value);
        }

        public OdeAssent(string id, string name, string desc, string stateAText, bool isRequired)
        {
            AssentId = id;
            AssentName = name;
            AssentTitle = name;
            AssentDesc = desc;
            AssentStateAText = stateAText;
            IsSelected = false;
            IsRequired = isRequired;

            // Example: a required assent named X becomes the marker text, a space, then X. A null
            // or empty name stays as given.
            if (isRequired && !string.IsNullOrEmpty(AssentName))
                AssentName = Str.OARequiredAssentMarker.Value() + " " + AssentName;

            // Ids equal to _buyCode or _pinCode get their own image. Any other id, _voucherCode
            // included, falls to the default _voucherImage.
            switch (id)
            {
                case _buyCode:
                    PinImage = _buyImage;
                    break;
                case _pinCode:
                    PinImage = _pinImage;
                    break;
                default:
                    PinImage = _voucherImage;
                    break;
            }
        }
    }
}
