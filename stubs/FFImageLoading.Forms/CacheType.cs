// Stands in for FFImageLoading.Cache.CacheType: which caches an image may use.
namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        None,
    }
}
