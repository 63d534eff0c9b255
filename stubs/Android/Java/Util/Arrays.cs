// Stands in for java.util.Arrays (Mono.Android's Java.Util.Arrays): the array helper the Android head calls.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Arrays", DoNotGenerateAcw = true)]
	public partial class Arrays : Java.Lang.Object
	{
		// As in Java, a range running past the end is padded with zeros.
		public static byte[] CopyOfRange (byte[] original, int from, int to)
		{
			if (from > to)
				throw new ArgumentException (from + " > " + to);
			var copy = new byte [to - from];
			Array.Copy (original, from, copy, 0, Math.Min (to, original.Length) - from);
			return copy;
		}
	}
}
