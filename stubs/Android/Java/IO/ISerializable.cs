// Stands in for Java.IO.ISerializable of Mono.Android (java.io.Serializable), implemented by bound types.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/Serializable", "", "")]
	public partial interface ISerializable : IJavaObject
	{
	}
}
