/*
 * Holds one static SimpleInjector container for the whole app; Setup fills it from a configuration
 * once, and Resolve hands out registered instances.
 */
using SimpleInjector;

namespace QuareLix
{
    public class Ioc
    {
        private static readonly Container _container = new Container();
        private static bool _isInitialized;

        private Ioc()
        {
        }

        public static void Setup(IIocConfiguration configuration)
        {
            if (_isInitialized)
            {
                // Was already configured
                return;
            }

            configuration.Configure(_container);
            _isInitialized = true;
        }

        public static T Resolve<T>()
            where T : class
        {
            // Expects Setup to have run first.
            return _container.GetInstance<T>();
        }
    }
}
