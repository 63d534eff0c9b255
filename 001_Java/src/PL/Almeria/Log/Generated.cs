/*
 * Binds a Java logging library for .NET code through JNI: a configuration builder, an enum of log
 * types, and static log operations. Each wrapper finds its Java class once through
 * JNIEnv.FindClass, which caches the result in java_class_handle. On its first call, each method
 * or field looks up its JNI ID and keeps it in a static field for reuse. It then calls into Java
 * and wraps any returned local reference as a managed object that takes ownership of it. The
 * builder setters return a Builder wrapper, so calls can be chained. Build returns nothing, so
 * whatever it produces stays on the Java side, where SaveToFile, SendToServer and Logs also do
 * their work.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Android.OS;
using Android.Content;


namespace PL.Almeria.Log
{
	//----------------------------------------------------------------------------
	// Log.LogConfig
	//
	// <summary>
	//  <para>Configuration for the logging system.</para>
	/// </summary>
	[global::Android.Runtime.Register ("pl/almeria/log/LogConfig", DoNotGenerateAcw=true)]
	public sealed class LogConfig : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base whether this wrapper now owns
		/// that reference, and GetObject uses this constructor when it returns builders from Java.
		/// </summary>
		internal LogConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// <summary>
		//  <para>Builder to create a LogConfig instance.</para>
		/// </summary>
		[global::Android.Runtime.Register ("pl/almeria/log/LogConfig$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {

			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Filled by the first class_ref read and reused afterwards, so the class lookup by
			/// name happens once per process.
			/// </summary>
			static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("pl/almeria/log/LogConfig$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// These overrides tell the Java.Lang.Object base which Java class and managed type
			/// this binding stands for.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// JNI ID of the no-argument Java constructor, zero until the first managed
			/// construction.
			/// </summary>
			static IntPtr id_ctor;
			// <summary>
			//  <para>Creates a new empty <c>Builder</c> instance with all fields to their default value.</para>
			/// </summary>
			[Register (".ctor", "()V", "")]
			public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java peer is already attached to this object, so
				// allocating a second Java object here would be wrong.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Builder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The ID is resolved only on the first construction; later constructions reuse it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// StartCreateInstance allocates the Java object and returns a local reference that
				// the wrapper takes over through TransferLocalRef; FinishCreateInstance then runs
				// the Java constructor on that allocated object.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// Cached JNI method ID for AppName, zero until the first call resolves it.
			/// </summary>
			static IntPtr id_AppName_Ljava_lang_String_;
			// <summary>
			//  <para>Specifies the application name (used in the file name).</para>
			/// </summary>
			/// <param name="p0">The name to be used.</param>
			/// <returns>
			///  <para>Current builder instance</para>
			/// </returns>
			/// <java-name>
			/// AppName
			/// </java-name>
			[Register ("AppName", "(Ljava/lang/String;)Lpl/almeria/log/LogConfig$Builder;", "")]
			public unsafe global::PL.Almeria.Log.LogConfig.Builder AppName (string p0)
			{
				// The signature string must match the Java method exactly, or GetMethodID fails
				// and the call throws.
				if (id_AppName_Ljava_lang_String_ == IntPtr.Zero)
					id_AppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "AppName", "(Ljava/lang/String;)Lpl/almeria/log/LogConfig$Builder;");
				// Converts p0 into a Java string local reference, which must be released after the
				// call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					// The Java method returns a builder as a local reference; GetObject wraps it
					// as a managed Builder and takes ownership of that reference.
					return global::Java.Lang.Object.GetObject<global::PL.Almeria.Log.LogConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_AppName_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs whether the call returns or throws, so repeated calls do not pile up
					// Java string references.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_AppVersion_Ljava_lang_String_;
			// <summary>
			//  <para>Specifies the app version.</para>
			/// </summary>
			/// <param name="p0">The version to be used.</param>
			/// <returns>
			///  <para>Current builder instance</para>
			/// </returns>
			/// <java-name>
			/// AppVersion
			/// </java-name>
			[Register ("AppVersion", "(Ljava/lang/String;)Lpl/almeria/log/LogConfig$Builder;", "")]
			public unsafe global::PL.Almeria.Log.LogConfig.Builder AppVersion (string p0)
			{
				// Same lookup-once pattern as AppName, using the AppVersion Java method and its
				// own cached ID.
				if (id_AppVersion_Ljava_lang_String_ == IntPtr.Zero)
					id_AppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "AppVersion", "(Ljava/lang/String;)Lpl/almeria/log/LogConfig$Builder;");
				// The version string gets a Java local reference that the finally block releases.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					return global::Java.Lang.Object.GetObject<global::PL.Almeria.Log.LogConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_AppVersion_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Cached JNI ID for the no-argument, void Build method.
			/// </summary>
			static IntPtr id_Build;
			// <summary>
			//  <para>Method to aggregate all information passed to the builder.</para>
			/// </summary>
			[Register ("Build", "()V", "")]
			public void Build ()
			{
				if (id_Build == IntPtr.Zero)
					id_Build = JNIEnv.GetMethodID (class_ref, "Build", "()V");
				// Build returns nothing, so this call yields no managed result; its effect stays
				// inside the Java object.
				JNIEnv.CallVoidMethod  (Handle, id_Build);
			}

			/// <summary>
			/// Cached JNI ID for Enabled, whose signature takes a Java boolean.
			/// </summary>
			static IntPtr id_Enabled_Z;
			// <summary>
			//  <para>Specifies if the logging is enabled.</para>
			/// </summary>
			/// <param name="p0">Enabled or not.</param>
			/// <returns>
			///  <para>Current builder instance</para>
			/// </returns>
			/// <java-name>
			/// Enabled
			/// </java-name>
			[Register ("Enabled", "(Z)Lpl/almeria/log/LogConfig$Builder;", "")]
			public unsafe global::PL.Almeria.Log.LogConfig.Builder Enabled (bool p0)
			{
				if (id_Enabled_Z == IntPtr.Zero)
					id_Enabled_Z = JNIEnv.GetMethodID (class_ref, "Enabled", "(Z)Lpl/almeria/log/LogConfig$Builder;");
				// The bool goes straight into a JValue, so no Java reference is created for the
				// argument and no try/finally is needed.
				global::PL.Almeria.Log.LogConfig.Builder __ret = global::Java.Lang.Object.GetObject<global::PL.Almeria.Log.LogConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_Enabled_Z, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Cached JNI ID for Prefix, resolved on its first call.
			/// </summary>
			static IntPtr id_Prefix_Ljava_lang_String_;
			// <summary>
			//  <para>Specifies the prefix used in the files.</para>
			/// </summary>
			/// <param name="p0">The prefix to be used.</param>
			/// <returns>
			///  <para>Current builder instance</para>
			/// </returns>
			/// <java-name>
			/// Prefix
			/// </java-name>
			[Register ("Prefix", "(Ljava/lang/String;)Lpl/almeria/log/LogConfig$Builder;", "")]
			public unsafe global::PL.Almeria.Log.LogConfig.Builder Prefix (string p0)
			{
				if (id_Prefix_Ljava_lang_String_ == IntPtr.Zero)
					id_Prefix_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "Prefix", "(Ljava/lang/String;)Lpl/almeria/log/LogConfig$Builder;");
				// As with AppName, the prefix becomes a Java string local reference that is
				// deleted after the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					return global::Java.Lang.Object.GetObject<global::PL.Almeria.Log.LogConfig.Builder> (JNIEnv.CallObjectMethod  (Handle, id_Prefix_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}

	}

	/// <summary>
	///  <para>The type of log which will be saved to file or send to server</para>
	/// </summary>
	[global::Android.Runtime.Register ("pl/almeria/log/LogType", DoNotGenerateAcw=true)]
	public sealed class LogType : global::Java.Lang.Enum {
		/// <summary>
		/// JNI field ID of the static CRASH constant, looked up on the first read of Crash.
		/// </summary>
		static IntPtr CRASH_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pl.almeria.log']/class[@name='LogType']/field[@name='CRASH']"
		[Register ("CRASH")]
		public static global::PL.Almeria.Log.LogType Crash {
			get {
				if (CRASH_jfieldId == IntPtr.Zero)
					CRASH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CRASH", "Lpl/almeria/log/LogType;");
				// Each read fetches the static field from Java again and wraps it; only the field
				// ID is cached, not the wrapper.
				return global::Java.Lang.Object.GetObject<global::PL.Almeria.Log.LogType> (JNIEnv.GetStaticObjectField (class_ref, CRASH_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NORMAL_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='pl.almeria.log']/class[@name='LogType']/field[@name='NORMAL']"
		[Register ("NORMAL")]
		public static global::PL.Almeria.Log.LogType Normal {
			get {
				// The NORMAL constant follows the same pattern as Crash, using its own cached
				// field ID.
				if (NORMAL_jfieldId == IntPtr.Zero)
					NORMAL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NORMAL", "Lpl/almeria/log/LogType;");
				return global::Java.Lang.Object.GetObject<global::PL.Almeria.Log.LogType> (JNIEnv.GetStaticObjectField (class_ref, NORMAL_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used by GetObject to wrap enum constants that come back from Java.
		/// </summary>
		internal LogType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cache for the LogType class reference, shared by the constant getters and the static
		/// methods below.
		/// </summary>
		static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("pl/almeria/log/LogType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LogType); }
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='pl.almeria.log']/class[@name='LogType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lpl/almeria/log/LogType;", "")]
		public static unsafe global::PL.Almeria.Log.LogType ValueOf (string p0)
		{
			// Uses GetStaticMethodID because valueOf and values are static on the Java enum.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lpl/almeria/log/LogType;");
			// Java's valueOf matches constant names exactly, so "CRASH" yields Crash but "crash"
			// matches no constant and the Java call fails.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				return global::Java.Lang.Object.GetObject<global::PL.Almeria.Log.LogType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the name string whether or not the lookup succeeds.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='pl.almeria.log']/class[@name='LogType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lpl/almeria/log/LogType;", "")]
		public static unsafe global::PL.Almeria.Log.LogType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lpl/almeria/log/LogType;");
			// Java returns an array of constants; GetArray turns it into a managed LogType[] with
			// each element wrapped and takes over the array's local reference.
			return (global::PL.Almeria.Log.LogType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::PL.Almeria.Log.LogType));
		}

	}

	/// <summary>
	///  <para>Main API for the Log library. Allows the developer to extract, save or send the logs.</para>
	/// </summary>
	[global::Android.Runtime.Register ("pl/almeria/log/LogOperations", DoNotGenerateAcw=true)]
	public sealed class LogOperations : global::Java.Lang.Object {
		/// <summary>
		/// Wrapper constructor for existing Java references; the operations below are all static,
		/// so they do not need an instance.
		/// </summary>
		internal LogOperations (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Cached LogOperations class reference that every static call below goes through.
	/// </summary>
	static IntPtr java_class_handle;
	internal static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("pl/almeria/log/LogOperations", ref java_class_handle);
		}
	}

	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	protected override global::System.Type ThresholdType {
		get { return typeof (LogOperations); }
	}

		/// <summary>
		/// Cached JNI ID of the static GetLogs method behind the Logs property.
		/// </summary>
		static IntPtr id_GetLogs;
		// Metadata.xml XPath method reference: path="/api/package[@name='pl.almeria.log']/class[@name='LogOperations']/method[@name='GetLogs' and count(parameter)=0]"
		public static global::System.Collections.Generic.IList<string> Logs {
			[Register ("GetLogs", "()Ljava/util/List;", "GetGetLogsHandler")]
			get {
				if (id_GetLogs == IntPtr.Zero)
					id_GetLogs = JNIEnv.GetStaticMethodID (class_ref, "GetLogs", "()Ljava/util/List;");
				// Every read of Logs calls Java again and wraps the returned java.util.List in a
				// new JavaList<string>.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (JNIEnv.CallStaticObjectMethod (class_ref, id_GetLogs), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached JNI ID for SaveToFile, whose only argument is a LogType.
		/// </summary>
		static IntPtr id_SaveToFile_Lpl_almeria_log_LogType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='pl.almeria.log']/class[@name='LogOperations']/method[@name='SaveToFile' and count(parameter)=1 and parameter[1][@type='pl.almeria.log.LogType']]"
		[Register ("SaveToFile", "(Lpl/almeria/log/LogType;)V", "")]
		public static unsafe void SaveToFile (global::PL.Almeria.Log.LogType p0)
		{
			if (id_SaveToFile_Lpl_almeria_log_LogType_ == IntPtr.Zero)
				id_SaveToFile_Lpl_almeria_log_LogType_ = JNIEnv.GetStaticMethodID (class_ref, "SaveToFile", "(Lpl/almeria/log/LogType;)V");
			// The LogType wrapper is passed through JValue as its Java reference, and the Java
			// side decides what to save.
			JNIEnv.CallStaticVoidMethod (class_ref, id_SaveToFile_Lpl_almeria_log_LogType_, new JValue (p0));
		}

		/// <summary>
		/// Cached JNI ID for SendToServer, resolved on the first call.
		/// </summary>
		static IntPtr id_SendToServer_Lpl_almeria_log_LogType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='pl.almeria.log']/class[@name='LogOperations']/method[@name='SendToServer' and count(parameter)=1 and parameter[1][@type='pl.almeria.log.LogType']]"
		[Register ("SendToServer", "(Lpl/almeria/log/LogType;)V", "")]
		public static unsafe void SendToServer (global::PL.Almeria.Log.LogType p0)
		{
			if (id_SendToServer_Lpl_almeria_log_LogType_ == IntPtr.Zero)
				id_SendToServer_Lpl_almeria_log_LogType_ = JNIEnv.GetStaticMethodID (class_ref, "SendToServer", "(Lpl/almeria/log/LogType;)V");
			// Like SaveToFile, this only forwards the LogType to Java, and any failure on the Java
			// side comes back as an exception from this call.
			JNIEnv.CallStaticVoidMethod (class_ref, id_SendToServer_Lpl_almeria_log_LogType_, new JValue (p0));
		}

	}
}
