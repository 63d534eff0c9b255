// Stands in for Rg.Plugins.Popup.Popup: the platform set-up call. The popup stack needs no
// platform here, so the context and bundle handed in are not used.
namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static void Init(object context, object bundle)
        {
        }
    }
}

// Rg.Plugins.Popup.Content is imported by the app but nothing is taken from it.
namespace Rg.Plugins.Popup.Content { internal static class NamespaceHolder { } }
