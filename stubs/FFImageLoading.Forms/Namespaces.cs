// Stands in for FFImageLoading's namespaces that the app imports but takes nothing from
// (FFImageLoading, .Config, .DiskCache, .Helpers.Exif); each needs one type to exist.
namespace FFImageLoading { internal static class NamespaceHolder { } }
namespace FFImageLoading.Config { internal static class NamespaceHolder { } }
namespace FFImageLoading.DiskCache { internal static class NamespaceHolder { } }
namespace FFImageLoading.Helpers.Exif { internal static class NamespaceHolder { } }
