// Stands in for java.io.IOException (Mono.Android's Java.IO.IOException), the exception the Android head
// catches around its file and stream calls.
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public partial class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message)
		{
		}
	}
}
