/*
 * Serves as the shared base for call-history screens, which need contacts permission to show
 * contact names instead of bare numbers. Subclasses supply the filter entries, paging through
 * LoadMoreItems and filter changes, and fill ConnectionsSourceList with grouped tiles. IsContent
 * and ShowSpinner are derived values that do not raise change notifications themselves, so
 * subclasses call RefreshContent after changing the list or the progress state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using QuareLix.Controls;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Services;
using QuareLix.Tiles;
using QuareLix.Utils.Interfaces;
using SimpleInjector;
using Xamarin.Forms;
using Plugin.Permissions.Abstractions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace QuareLix.ViewModel.CommonModel
{
    public abstract class ConnectionsCommonViewModel : PermissionGuardedViewModel
    {
        public abstract List<ConnectionSpinnerEntry> FilterDataset { get; }

        public abstract Task LoadMoreItems();
        public abstract void ChangeFilter(ConnectionSpinnerEntry item);

        public global::System.Action ShowRightPanel { get; set; }
        public NativeListView ListView { get; set; }

        /// <summary>
        /// Content counts as shown only once loading has finished and at least one group is
        /// present.
        /// </summary>
        public bool IsContent => !ProgressVisibility && ConnectionsSourceList.Any();

        public bool ShowSpinner => IsContent || NoDataVisibility;

        private ObservableCollection<GroupList<string, ItemSecondTileConnections>> _connectionsSourceList = new ObservableCollection<GroupList<string, ItemSecondTileConnections>>();
        public ObservableCollection<GroupList<string, ItemSecondTileConnections>> ConnectionsSourceList
        {
            get => _connectionsSourceList;
            set => SetProperty(ref _connectionsSourceList, value);
        }

        private bool _noDataVisibility;
        public bool NoDataVisibility
        {
            get => _noDataVisibility;
            set => SetProperty(ref _noDataVisibility, value);
        }

        private bool _isLoadingMore;
        public bool IsLoadingMore
        {
            get => _isLoadingMore;
            set => SetProperty(ref _isLoadingMore, value);
        }
        public ICommand ShowFilterCommand
        {
            get;
            protected set;
        }

        protected override bool HasFabInternal => false;

        protected ConnectionsCommonViewModel() : base(new[] { Permission.Contacts })
        {
            // Records the click in analytics, then opens the filter panel when the view has set
            // ShowRightPanel.
            ShowFilterCommand = new Command(() =>
            {
                _analyticsService.TrackAction("Click", "Wykaz Połączeń", "wykaz połaczeń.szczegóły.filtr");
                ShowRightPanel?.Invoke();
            });
        }

        /// <summary>
        /// Without contacts permission, or when no contact matches, the raw number is returned, so
        /// the caller always gets a displayable string.
        /// </summary>
        protected async Task<string> GetContactName(string number)
        {
            if (!_isPermissionsGranted)
            {
                return number;
            }

            IContactManager contactManager = DependencyService.Get<IContactManager>();
            var contact = await contactManager.GetContactNameByPhone(number);
            return contact?.DisplayName ?? number;
        }

        protected void RefreshContent()
        {
            OnPropertyChanged(nameof(IsContent));
            OnPropertyChanged(nameof(ShowSpinner));
        }
    }

    public class ConnectionSpinnerEntry : Mvvm.BindableBase
    {
        private bool _isSelected;

        public string Title { get; set; }

        /// <summary>
        /// Integer filter code chosen by this entry, read by the subclass's ChangeFilter.
        /// </summary>
        public int Filter { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
    }
}
