using System;
using Android.Runtime;

namespace PL.Almeria.Log
{
	/// <summary>
	/// Binds an existing Java class; DoNotGenerateAcw stops the build from emitting a Java wrapper
	/// type for it.
	/// </summary>
	[global::Android.Runtime.Register ("pl/almeria/log/Log", DoNotGenerateAcw=true)]
	public sealed class Log : global::Java.Lang.Object {
		/// <summary>
		/// Used by the runtime to wrap a Java reference it already holds; transfer says who owns
		/// that reference.
		/// </summary>
		internal Log (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class reference in java_class_handle on first use and
				// returns the cached one afterwards.
				return JNIEnv.FindClass ("pl/almeria/log/Log", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Log); }
		}

		static IntPtr id_D_Ljava_lang_String_Ljava_lang_String_;
		[Register ("D", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void D (string p0, string p1)
		{
			// The method ID is looked up on the first call only and kept in the static field.
			if (id_D_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_D_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "D", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The finally block frees both local string references even when the Java call throws,
			// so repeated logging cannot fill the local reference table.
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_D_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_E_Ljava_lang_String_Ljava_lang_String_;
		[Register ("E", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void E (string p0, string p1)
		{
			if (id_E_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_E_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "E", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JNIEnv.CallStaticVoidMethod (class_ref, id_E_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
