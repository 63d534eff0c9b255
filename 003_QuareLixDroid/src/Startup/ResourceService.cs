using Xamarin.Forms;

namespace QuareLix.ViewModels.Services
{
    /// <summary>
    /// Holds the app's resources for the services that look values up; the platform start hands
    /// them over once App has loaded them.
    /// </summary>
    public class ResourceService : IResourceService
    {
        public static ResourceService Instance { get; } = new ResourceService();

        public ResourceDictionary Resources { get; private set; }

        public static void Init(ResourceDictionary resources)
        {
            Instance.Resources = resources;
        }
    }
}
