using System;
using SimpleInjector;

namespace QuareLix.ViewModels.Services
{
    /// <summary>
    /// The one locator the platform start sets up and the view models ask for their services;
    /// a service that is not registered comes back as null.
    /// </summary>
    public class ServiceLocator
    {
        public static ServiceLocator Instance { get; set; }

        private Container _container;

        public ServiceLocator(Container container)
        {
            _container = container;
        }

        public virtual void Init(Container container)
        {
            _container = container;
        }

        public T GetService<T>() where T : class
        {
            return ((IServiceProvider)_container).GetService(typeof(T)) as T;
        }
    }
}
