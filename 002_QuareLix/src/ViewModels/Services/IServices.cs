namespace QuareLix.ViewModels.Services
{
    // The services BaseViewModel asks the ServiceLocator for.
    public interface IStartupService { }
    public interface IResourceService { }
    public interface IRepeaterService { }
    public interface IPickerService { }
    public interface IPopupService { }
    public interface IDynarecService { }
    /// <summary>
    /// Only the printing service exposes a member, its model. The other interfaces have no members
    /// and are resolved by type alone.
    /// </summary>
    public interface IPrintingService { IPrintingModel Model { get; } }
    public interface IPrintingModel { }
    public interface ISharedModel { }
    public interface IUserModel { }
    public interface IStatisticsService { }
    public interface IFingerprintService { }
    public interface IMediaService { }
    public interface IServerService { }
    public interface IEventPublishService { }
    public interface ISerializationService { }
    public interface IToastService { }
}
