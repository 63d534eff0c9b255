// Stands in for Java.Util.Date of Mono.Android (java.util.Date), a type the bindings take and return.
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object
	{
	}
}
