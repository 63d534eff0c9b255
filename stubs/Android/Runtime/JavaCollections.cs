// Stands in for Android.Runtime.JavaList, JavaList<T>, JavaDictionary<K,V> and JavaArray<T> of Mono.Android:
// the conversions between .NET collections and java.util collections. A .NET collection handed to Java is
// kept in JNIEnv's handle table; a handle from Java can only be one of those (there is no Java VM here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public class JavaList
	{
		public static IntPtr ToLocalJniHandle (IList items) => JNIEnv.NewRef (items);
	}

	public class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (IList<T>) JNIEnv.GetRef (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList<T> items) => JNIEnv.NewRef (items);
	}

	public class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (IDictionary<K, V>) JNIEnv.GetRef (handle, transfer);

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary) => JNIEnv.NewRef (dictionary);
	}

	public class JavaArray<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => (IList<T>) JNIEnv.GetRef (handle, transfer);
	}
}
