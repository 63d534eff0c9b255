/*
 * Bindable row for one assent with two states, A and D, read from a state string. The constructor
 * writes the backing fields directly, so no notification or button update fires at creation, and
 * it records HasBaseAssentState as the starting choice. Later changes to either state call
 * ChangeAssentCheckBox, which enables the button only while A differs from that starting choice.
 * ChangeAssentCommand hands the tile to the parent view model's ChangeAssent.
 */
using System;
using System.Windows.Input;
using QuareLix.Mvvm;
using QuareLix.ViewModel.Mob;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class AssentTile : BindableBase
    {
        public string AssentId { get; set; }
        public string AssentName { get; set; }
        public string AssentDesc { get; set; }
        public string AssentStateAText { get; set; }
        public string AssentStateDText { get; set; }
        public bool IsAssentStateDVisibility { get; set; }
        public bool? HasBaseAssentState { get; set; } // True - Selected; False - Not Selected; Null - None
        private bool _assentStateA;

        public bool IsAssentStateA
        {
            get => _assentStateA;
            set
            {
                if (SetProperty(ref _assentStateA, value))
                {
                    ChangeAssentCheckBox(this);
                }
            }
        }

        private bool _assentStateD;

        public bool IsAssentStateD
        {
            get => _assentStateD;
            set
            {
                if (SetProperty(ref _assentStateD, value))
                {
                    ChangeAssentCheckBox(this);
                }
            }
        }

        private bool _isButtonEnabled;
        private bool _isAssentUpToDate;
        private bool _isAssentParent;

        public bool IsAssetUpToDate
        {
            get => _isAssentUpToDate;
            set => SetProperty(ref _isAssentUpToDate, value);
        }

        public bool IsAssetParent
        {
            get => _isAssentParent;
            set => SetProperty(ref _isAssentParent, value);
        }

        public bool IsButtonEnabled
        {
            get => _isButtonEnabled;
            set => SetProperty(ref _isButtonEnabled, value);
        }

        public ICommand ChangeAssentCommand { get; protected set; }

        public AssentTile(string id, string name, string desc, string state, string stateAText, string stateDText, MoreAssentsMobileViewModel parentViewModel, bool isAssetUpToDate, bool isAssetParent)
        {
            AssentId = id;
            AssentName = name;
            AssentDesc = desc;
            // Only the exact, case-sensitive strings "a" and "d" set a state, so null or anything
            // else leaves both false.
            _assentStateA = state != null && state.Equals("a");
            _assentStateD = state != null && state.Equals("d");
            IsAssetUpToDate = isAssetUpToDate;
            IsAssetParent = isAssetParent;
            AssentStateAText = stateAText;
            AssentStateDText = stateDText;
            // Example: "a" gives true, "d" gives false, and null or empty gives null.
            HasBaseAssentState = string.IsNullOrEmpty(state) ? null : (bool?)state.Equals("a");
            ChangeAssentCommand = new Command(() => parentViewModel.ChangeAssent(this));
        }

        public void ChangeAssentCheckBox(AssentTile assentTile)
        {
            if (assentTile == null)
                return;

            // Compares bool with bool?. With a null base, the comparison is always false and the
            // button is enabled. With a base of true and A true, the button is disabled.
            assentTile.IsButtonEnabled = !(assentTile.IsAssentStateA == assentTile.HasBaseAssentState);
        }
    }
}
