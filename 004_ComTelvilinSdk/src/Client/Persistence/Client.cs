/*
 * Wraps a Java object as a managed peer so C# code can read and write its string values and two
 * flags through JNI. The constructor asks Java to create the object from a uuid string and binds
 * the resulting handle to this peer. Each property then calls a Java getter or setter on that
 * handle, looked up by method name and JNI signature through the shared static _members table.
 * Strings cross the boundary as JNI local references, and each accessor releases the ones it
 * creates or receives before returning.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Client.Persistence
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/client/persistence/Client", DoNotGenerateAcw=true)]
	public sealed class Client : global::Java.Lang.Object {


		/// <summary>
		/// Returns the JNI class handle that _members holds for this Java class. It hides the base
		/// member of the same name, so code that asks this type for its class gets this class and
		/// not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this type's member table, so lookups the base makes on
		/// this instance resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, tying this peer to the same
		/// Java class and managed type that the member table describes.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a new Java object. transfer says
		/// whether the peer takes over the given reference or leaves it with the caller.
		/// </summary>
		internal Client (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/constructor[@name='Client' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Client (string uuid) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this peer, so the
			// constructor keeps it and does not create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed uuid into a Java string local reference. The finally block deletes
			// it even if creation throws, once the Java constructor no longer needs it.
			IntPtr native_uuid = global::Android.Runtime.JNIEnv.NewString (uuid);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_uuid);
				// Creation runs in three ordered steps: StartCreateInstance obtains the Java
				// object for this.GetType() using the (String) constructor signature, SetHandle
				// binds it to this peer, and FinishCreateInstance completes construction. The
				// handle has to be set before the finishing step so that step runs against this
				// peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// TransferLocalRef makes the peer take ownership of the returned local reference,
				// so this code does not delete it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uuid);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='getCustomEmail' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='setCustomEmail' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string CustomEmail {
			[global::Android.Runtime.Register ("getCustomEmail", "()Ljava/lang/String;", "GetGetCustomEmailHandler")]
			get {
				// Cache key for the method lookup: the Java method name joined with its JNI
				// signature. Both parts must match the Java method exactly, or the lookup fails at
				// run time.
				const string __id = "getCustomEmail.()Ljava/lang/String;";
				try {
					// InvokeAbstractObjectMethod calls the Java getter through the object's own
					// dispatch, with no check for a managed override. The argument pointer is null
					// because getCustomEmail takes no parameters.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string. TransferLocalRef
					// also releases the local reference the call returned.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCustomEmail", "(Ljava/lang/String;)V", "GetSetCustomEmail_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustomEmail.(Ljava/lang/String;)V";
				// The new value becomes a Java string local reference. It is deleted in the
				// finally block even when the Java setter throws, so repeated sets do not pile up
				// local references.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					// A one-element argument array on the stack carries the string handle. It
					// lives only for the duration of this call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='getCustomIdentifier' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='setCustomIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string CustomIdentifier {
			[global::Android.Runtime.Register ("getCustomIdentifier", "()Ljava/lang/String;", "GetGetCustomIdentifierHandler")]
			get {
				// Same round trip as CustomEmail: look up by name and signature, call the Java
				// getter, and copy the result while releasing its reference.
				const string __id = "getCustomIdentifier.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCustomIdentifier", "(Ljava/lang/String;)V", "GetSetCustomIdentifier_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustomIdentifier.(Ljava/lang/String;)V";
				// The string is marshaled the same way as in the CustomEmail setter, and the
				// finally block frees its local reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='hasCustomEmail' and count(parameter)=0]"
		public unsafe bool HasCustomEmail {
			[global::Android.Runtime.Register ("hasCustomEmail", "()Z", "GetHasCustomEmailHandler")]
			get {
				// The Java boolean comes back as a plain value, so no reference needs releasing
				// and the empty finally does nothing.
				const string __id = "hasCustomEmail.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='hasCustomIdentifier' and count(parameter)=0]"
		public unsafe bool HasCustomIdentifier {
			[global::Android.Runtime.Register ("hasCustomIdentifier", "()Z", "GetHasCustomIdentifierHandler")]
			get {
				const string __id = "hasCustomIdentifier.()Z";
				try {
					// Asks the Java object whether a custom identifier is set; the result is read
					// directly from the JNI boolean.
					bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='getLogin' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='setLogin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string Login {
			[global::Android.Runtime.Register ("getLogin", "()Ljava/lang/String;", "GetGetLoginHandler")]
			get {
				// Login is read through the same string getter path as the other text properties.
				const string __id = "getLogin.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLogin", "(Ljava/lang/String;)V", "GetSetLogin_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLogin.(Ljava/lang/String;)V";
				// Login follows the shared setter pattern: create a string reference, call
				// setLogin, then delete the reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='getPassword' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='setPassword' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string Password {
			[global::Android.Runtime.Register ("getPassword", "()Ljava/lang/String;", "GetGetPasswordHandler")]
			get {
				const string __id = "getPassword.()Ljava/lang/String;";
				try {
					// The password travels as a plain Java string in both directions, marshaled
					// exactly like Login.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setPassword", "(Ljava/lang/String;)V", "GetSetPassword_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPassword.(Ljava/lang/String;)V";
				// The local reference holding the password text is deleted in finally once
				// setPassword returns or throws.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='getUuid' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.client.persistence']/class[@name='Client']/method[@name='setUuid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe string Uuid {
			[global::Android.Runtime.Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
			get {
				const string __id = "getUuid.()Ljava/lang/String;";
				try {
					// Reads the uuid currently held by the Java object, which the constructor
					// first set from its argument.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setUuid", "(Ljava/lang/String;)V", "GetSetUuid_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUuid.(Ljava/lang/String;)V";
				// Replaces the Java object's uuid. The peer's handle stays the same, because only
				// the Java field changes.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared by every instance and by all the accessors above. The class name string must
		/// match the Register attribute on the class, or the peer binds to the wrong Java type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/client/persistence/Client", typeof (Client));
	}
}
#pragma warning restore 1591
