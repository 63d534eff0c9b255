/*
 * Abstract base view model that exposes two bindable collections and a no-data flag for screens
 * listing addresses and profile details. The two collections are address entries, each with an
 * optional modify command, and profile rows made of header, info, label and value text. Every
 * setter goes through SetProperty, so replacing a collection or the flag notifies the bound view.
 * Derived classes supply the data, and the shared constructor hides the navigation avatar button.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace QuareLix.ViewModel.CommonModel
{
    public abstract class AddressesCommonViewModel : BaseViewModel
    {
        public class ProfileEntry
        {
            public string bHeader { get; set; }
            public string Info { get; set; }
            public string Label { get; set; }
            public string Value { get; set; }
        }

        public class AddressEntry
        {
            public string bType { get; set; }
            public string Name { get; set; }
            public string bAddress { get; set; }
            public bool bCanModifyAddress { get; set; }
            public ICommand bModifyAddressCommand { get; set; }
        }

        private ObservableCollection<AddressEntry> mAddresses;
        private ObservableCollection<ProfileEntry> mProfileData;

        /// <summary>
        /// Assigning a new collection raises a change for this property, while adding to or
        /// removing from the existing instance notifies through ObservableCollection itself.
        /// </summary>
        public ObservableCollection<AddressEntry> bAddresses
        {
            get { return mAddresses; }
            set { SetProperty(ref mAddresses, value); }
        }

        public ObservableCollection<ProfileEntry> bProfileData
        {
            get { return mProfileData; }
            set { SetProperty(ref mProfileData, value); }
        }


        private bool mIsNoDataInfoVisible;

        public bool bIsNoDataInfoVisible
        {
            get { return mIsNoDataInfoVisible; }
            set { SetProperty(ref mIsNoDataInfoVisible, value); }
        }

        /// <summary>
        /// Protected, so only derived view models run this and inherit the hidden avatar button.
        /// </summary>
        protected AddressesCommonViewModel()
        {
            NavAvatarButtonIsVisible = false;
        }
    }
}
