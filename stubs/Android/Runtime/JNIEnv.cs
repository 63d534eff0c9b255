// Stands in for Android.Runtime.JNIEnv, JValue and JniHandleOwnership of Mono.Android: the JNI entry points
// the generated bindings call. There is no Java VM here: a call that needs a Java class fails as a missing
// class fails (Java.Lang.NoClassDefFoundError). Local/global references of .NET values handed to Java
// (strings, lists) are kept in a small handle table so that they can be read back and deleted.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public struct JValue
	{
		readonly long value;

		public JValue (IntPtr value) { this.value = (long) value; }
		public JValue (int value) { this.value = value; }
		public JValue (long value) { this.value = value; }
		public JValue (bool value) { this.value = value ? 1 : 0; }
		public JValue (IJavaObject value) { this.value = (long) (value == null ? IntPtr.Zero : value.Handle); }
	}

	public static unsafe class JNIEnv
	{
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static long lastRef;

		internal static IntPtr NewRef (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			// Handles are counters from 1, not JNI references, so zero stays the null handle.
			var handle = new IntPtr (Interlocked.Increment (ref lastRef));
			lock (refs)
				refs [handle] = value;
			return handle;
		}

		internal static object GetRef (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			object value;
			lock (refs) {
				if (!refs.TryGetValue (handle, out value))
					throw NoJava ();
				if (transfer != JniHandleOwnership.DoNotTransfer)
					refs.Remove (handle);
			}
			return value;
		}

		internal static Java.Lang.NoClassDefFoundError NoJava (string className = null)
		{
			return new Java.Lang.NoClassDefFoundError (className ?? "no Java VM: the bound Java library is not present");
		}

		public static IntPtr NewString (string text) => NewRef (text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) GetRef (value, transfer);

		public static IntPtr NewArray<T> (T[] array) => NewRef (array);

		public static void DeleteLocalRef (IntPtr handle)
		{
			lock (refs)
				refs.Remove (handle);
		}

		public static IntPtr NewGlobalRef (IntPtr handle) => handle == IntPtr.Zero ? handle : NewRef (GetRef (handle, JniHandleOwnership.DoNotTransfer));

		/// <summary>
		/// Global and local handles share one table here, so either delete removes the value.
		/// </summary>
		public static void DeleteGlobalRef (IntPtr handle) => DeleteLocalRef (handle);

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => (Array) GetRef (array_ptr, transfer);

		/// <summary>
		/// Never fills cachedJniClassHandle, because every lookup throws; Mono.Android finds the
		/// class and caches it.
		/// </summary>
		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle) => throw NoJava (classname);

		public static IntPtr GetObjectClass (IntPtr jobject) => throw NoJava ();
		public static string GetClassNameFromInstance (IntPtr jobject) => throw NoJava ();
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => throw NoJava ();
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => throw NoJava ();
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => throw NoJava ();
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) => throw NoJava ();
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => throw NoJava ();

		public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature, params JValue[] constructorParameters) => throw NoJava (jniClassName);
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters) => throw NoJava (type.FullName);
		public static IntPtr StartCreateInstance (IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) => throw NoJava ();
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) => throw NoJava ();
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => throw NoJava ();

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoJava ();
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoJava ();
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => throw NoJava ();
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => throw NoJava ();
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => throw NoJava ();
	}
}
