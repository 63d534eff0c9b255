namespace QuareLix.ViewModels
{
    public enum EntryDataState { None, Empty, Error }

    /// <summary>
    /// The loading and data state of a section page; pages follow it through PropertyChanged.
    /// </summary>
    public class PageInfo : NotifyableBaseObject
    {
        private EntryDataState _dataState;
        private bool _loadingProcess;

        public EntryDataState DataState
        {
            get => _dataState;
            set => SetValue(ref _dataState, () => value);
        }

        public bool LoadingProcess
        {
            get => _loadingProcess;
            set => SetValue(ref _loadingProcess, () => value);
        }
    }
}
