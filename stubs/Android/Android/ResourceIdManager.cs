// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager: the generated Resource class calls
// it; the ids here are final already, so there is nothing to update.
namespace Android.Runtime
{
    public static partial class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
