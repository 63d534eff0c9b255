/*
 * Service lookup that first checks a lock-guarded dictionary filled by ManualRegister and
 * otherwise falls back to Xamarin's DependencyService. A registration is found only when its
 * interfaceType equals the T later requested. A stored object that is not a T comes back as null
 * instead of falling back.
 */
namespace QuareLix.Utils
{
    using System;
    using System.Collections.Generic;
    using Xamarin.Forms;

    [Obsolete("Use Ioc instead")]
    public static class DependencyServiceExt
    {
        private static readonly Dictionary<Type, object> _data = new Dictionary<Type, object>();

        public static T Get<T>() where T : class
        {
            Type t = typeof(T);

            lock (_data)
            {
                if (_data.ContainsKey(t))
                {
                    return _data[t] as T;
                }
            }

            return DependencyService.Get<T>();
        }

        public static void ManualRegister<T>(Type interfaceType, T dependencyService) where T : class
        {
            lock (_data)
            {
                _data[interfaceType] = dependencyService;
            }
        }
    }
}
