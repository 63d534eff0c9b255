/*
 * Registers the app's services in a SimpleInjector container. Database, user manager, API
 * interface, analytics and deeplinks are singletons. Dashboard data and tile processing use the
 * container's default transient lifestyle, so each resolve builds a new one.
 */
using System;
using QuareLix.DataModel.Api;
using QuareLix.DataModel.DataBase;
using QuareLix.DataModel.UserLayer;
using QuareLix.Services;
using SimpleInjector;

namespace QuareLix
{
    public class DefaultIocConfiguration : IIocConfiguration
    {
        public void Configure(Container container)
        {
            container.RegisterSingleton<IDataBase, DataBase>();

            // The user manager gets Lazy wrappers, so its API interface and analytics service are
            // resolved only on first Value access, not while the manager is built.
            container.RegisterSingleton<IUserManager>(() =>
            {
                Lazy<IApiInterface> apiInterfaceLazy = new Lazy<IApiInterface>(() => container.GetInstance<IApiInterface>());
                Lazy<IAnalyticsService> analyticsService = new Lazy<IAnalyticsService>(() => container.GetInstance<IAnalyticsService>());
                return new UserManager(container.GetInstance<IDataBase>(), apiInterfaceLazy, analyticsService);
            });

            container.RegisterSingleton<IApiInterface, ApiInterface>();
            container.RegisterSingleton<IAnalyticsService, AnalyticsService>();
            container.RegisterSingleton<IDeeplinksService, DeeplinksService>();
            container.Register<IDashboardDataService, DashboardDataService>();
            container.Register<ITileProcessor, TileProcessor>();
        }
    }
}
