/*
 * Bindable menu entry built from a MenuItemInfo. Its title comes from the localized label key, and
 * its icon switches to a "_selected" variant while the item is selected. A counter is visible only
 * when InfoCount is non-empty, and items without a label key count as big items. Only
 * IsBigItemSelected raises a change notice on its own; the other properties reach the view through
 * Refresh.
 */
using QuareLix.Mvvm;
using QuareLix.ViewModel.System;
using System.Windows.Input;

namespace QuareLix.Model.Menu {
    public class AppMenuItem : BindableBase {
        private bool _isBigItemSelected;

        private bool _isBigItem => !Info.LabelKey.HasValue;

        public AppMenuItemId Id { get; }
        public MenuItemInfo Info { get; set; }
        public string InfoCount { get; set; }

        /// <summary>
        /// Returns null when the label key is absent, which is the big-item case.
        /// </summary>
        public string Title => Info.LabelKey.HasValue ? Info.LabelKey.Value.Value() : null;

        public string ThemedIconSource
        {
            get
            {
                // With Info.Icon "home", this yields "home_selected" while selected and "home"
                // otherwise.
                return !IsBigItemSelected ? Info.Icon : Info.Icon + "_selected";
            }
        }

        public bool IsBigItemSelected
        {
            get
            {
                return _isBigItemSelected;
            }

            set
            {
                SetProperty(ref _isBigItemSelected, value);
            }
        }

        public bool IsInfoCounterVisible => !string.IsNullOrEmpty(InfoCount);

        public ICommand MenuItemCommand { get; set; }

        public AppMenuItem(AppMenuItemId id, MenuItemInfo info) {
            Id = id;
            Info = info;
        }

        /// <summary>
        /// Call this after changing InfoCount or Info, because their setters raise no notice and
        /// the counter and icon would otherwise stay stale.
        /// </summary>
        public void Refresh() {
            OnPropertyChanged(nameof(IsBigItemSelected));
            OnPropertyChanged(nameof(InfoCount));
            OnPropertyChanged(nameof(IsInfoCounterVisible));
            OnPropertyChanged(nameof(ThemedIconSource));
        }
    }


    public class MenuItemInfo {
        public AppMenuItemId Id { get; }

        public Str? LabelKey { get; }

        public string Icon { get; }

        public System.Type PageType { get; }

        public MenuItemInfo(AppMenuItemId id, Str? labelKey, string iconKey, System.Type pageType) {
            Id = id;
            LabelKey = labelKey;
            Icon = iconKey;
            PageType = pageType;
        }
    }

}
