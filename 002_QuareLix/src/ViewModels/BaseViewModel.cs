/*
 * Base for view models: it exposes a set of app services as properties resolved through
 * ServiceLocator.Instance and keeps the cross-platform settings store. It also offers empty hooks
 * for binding info-change handlers and holds a lock flag that derived models can override.
 */
using QuareLix.Navigation;
using QuareLix.Services;
using QuareLix.ViewModels.Services;

using Plugin.Settings;
using Plugin.Settings.Abstractions;


namespace QuareLix.ViewModels
{
    public delegate void InfoPropertyChangedEvent();
    /// <summary>
    /// Declares no members; it gives the locator a distinct type to resolve page navigation by.
    /// </summary>
    public interface IPageNavigationService : INavigationService { }

    public class BaseViewModel : NotifyableBaseObject
	{
		/// <summary>
		/// Read once, when the view model is built, unlike the services below.
		/// </summary>
		protected readonly ISettings settings = CrossSettings.Current;

		#region SERVICES

		/// <summary>
		/// Each service property asks ServiceLocator.Instance on every read, so it follows
		/// whichever locator the platform launcher installed and keeps nothing cached here.
		/// </summary>
		protected IStartupService startupService => ServiceLocator.Instance.GetService<IStartupService>();
		protected IResourceService resourceService => ServiceLocator.Instance.GetService<IResourceService>();
        protected IRepeaterService repeaterService => ServiceLocator.Instance.GetService<IRepeaterService>();
        /// <summary>
        /// Resolved as IPageNavigationService but typed as its base interface;
        /// pageNavigationService casts it back.
        /// </summary>
        protected INavigationService navigationService => ServiceLocator.Instance.GetService<IPageNavigationService>();
        protected IPickerService pickerService => ServiceLocator.Instance.GetService<IPickerService>();
        protected IPopupService popupService => ServiceLocator.Instance.GetService<IPopupService>();
        protected IDynarecService dynarecService => ServiceLocator.Instance.GetService<IDynarecService>();
        protected IPrintingService printingService => ServiceLocator.Instance.GetService<IPrintingService>();
        /// <summary>
        /// Null when no printing service resolves, because of the null-conditional access.
        /// </summary>
        protected IPrintingModel printingModel => printingService?.Model;
        /// <summary>
        /// The cast succeeds for the object resolved above and passes null through unchanged.
        /// </summary>
        protected IPageNavigationService pageNavigationService => (IPageNavigationService)navigationService;
        protected ISharedModel sharedModel => ServiceLocator.Instance.GetService<ISharedModel>();
        protected IUserModel userModel => ServiceLocator.Instance.GetService<IUserModel>();
        protected IStatisticsService statisticsService => ServiceLocator.Instance.GetService<IStatisticsService>();
		protected IPrintingModel printingmodel => ServiceLocator.Instance.GetService<IPrintingModel>();

        protected IFingerprintService fingerprintService => ServiceLocator.Instance.GetService<IFingerprintService>();
        protected IMediaService mediaSelectionService => ServiceLocator.Instance.GetService<IMediaService>();

        protected IServerService serverService => ServiceLocator.Instance.GetService<IServerService>();
		protected IEventPublishService eventPublishService => ServiceLocator.Instance.GetService<IEventPublishService>();
        protected ISerializationService serializationService => ServiceLocator.Instance.GetService<ISerializationService>();
        protected IPrintingService PrintingService => ServiceLocator.Instance.GetService<IPrintingService>();
        protected IToastService toastService => ServiceLocator.Instance.GetService<IToastService>();

        #endregion


        #region INFO


        /// <summary>
        /// Empty in this base; derived models override both hooks to attach and detach the handler.
        /// </summary>
        public virtual void BindInfoPropertyChangedHandler(InfoPropertyChangedEvent handler)
        { }

        public virtual void UnbindInfoPropertyChangedHandler(InfoPropertyChangedEvent handler)
        { }
        #endregion

        #region IsLock

        /// <summary>
        /// private protected means only derived classes in the same assembly can see this field.
        /// </summary>
        protected private bool _IsLock = false;

        public virtual bool IsLock
        {
            get { return _IsLock; }
            set
            {
                SetValue(ref _IsLock, () => value);
            }
        }

        #endregion

    }
}
