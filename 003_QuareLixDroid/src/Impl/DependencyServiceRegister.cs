/*
 * Registers by hand every class that the app assembly marks with a Xamarin.Forms Dependency
 * attribute. It reads each attribute's non-public Implementor property through reflection, creates
 * an instance with the parameterless constructor, and registers that instance with
 * DependencyServiceExt under the type's first interface.
 */
using Android.Content;
using QuareLix.Utils;
using System;
using System.Reflection;
using Xamarin.Forms;

namespace QuareLix.Droid.Impl
{
    public static class DependencyServiceRegister
    {
        public static void Register(Context ctx)
        {
            try
            {
                // Scans the assembly that defines ctx's runtime type, so ctx must come from the
                // app assembly.
                var attrs = ctx.GetType().GetTypeInfo().Assembly.GetCustomAttributes(typeof(DependencyAttribute), false);

                foreach (var attr in attrs)
                {
                    var props = attr.GetType().GetProperties(
                            BindingFlags.NonPublic |
                            BindingFlags.Instance);


                    foreach (var prop in props)
                    {
                        if (prop?.Name == "Implementor")
                        {
                            var type = prop.GetValue(attr) as Type;
                            var exportedInterfaces = type?.GetInterfaces();

                            // A class with no interfaces is registered under its base type
                            // instead.
                            if (exportedInterfaces != null && exportedInterfaces.Length == 0)
                            {
                                exportedInterfaces = new Type[] { type.BaseType };
                            }

                            if (type != null && 
                                exportedInterfaces != null && 
                                exportedInterfaces.Length > 0)
                            {
                                // Only the first entry from GetInterfaces is used, which for a
                                // class implementing a single interface is that interface.
                                DependencyServiceExt.ManualRegister(exportedInterfaces[0], 
                                    Activator.CreateInstance(type));
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // One failure, such as a type without a public parameterless constructor, ends the
                // loop and leaves later attributes unregistered.
                Log.e(null, "Broke in DependencyServiceRegister", e);
            }
        }
    }
}
