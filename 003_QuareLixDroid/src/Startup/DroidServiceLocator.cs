using QuareLix.ViewModels.Services;
using SimpleInjector;

namespace QuareLix.Droid
{
    /// <summary>
    /// The Android service locator: the container it is given also serves the startup and
    /// resource services.
    /// </summary>
    public class DroidServiceLocator : ServiceLocator
    {
        public DroidServiceLocator(Container container) : base(container)
        {
        }

        public override void Init(Container container)
        {
            container.RegisterInstance<IStartupService>(StartupService.Instance);
            container.RegisterInstance<IResourceService>(ResourceService.Instance);
            base.Init(container);
        }
    }
}
