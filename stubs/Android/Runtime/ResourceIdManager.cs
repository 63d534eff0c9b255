// Stands in for Android.Runtime.ResourceIdManager of Mono.Android. On a device it copies the resource ids
// of referenced libraries into the app's Resource class; here every id is already in the one
// Resource.Designer.cs, so there is nothing to copy.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
