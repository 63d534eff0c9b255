/*
 * Exposes a Java enum of HTTP error categories to managed code over JNI, and holds no state of its
 * own beyond the shared _members lookup table, which is bound to the Java class name and to this
 * managed type. Each category property reads the matching static field of the Java class through
 * that table and wraps the returned reference as a managed peer. The static methods pass their
 * arguments to the Java class's own static methods, which pick the result. This class only
 * marshals values in and out.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Error {
	[Register ("com/telvilin/sdk/error/HttpErrorCategory", DoNotGenerateAcw = true)]
	public sealed class HttpErrorCategory : global::Java.Lang.Enum {
		[Register ("BAD_REQUEST")]
		public static global::Com.Telvilin.Sdk.Error.HttpErrorCategory BadRequest {
			get {
				// No caching happens here: every read fetches the static field again. The key is
				// the field name joined to its JNI type descriptor. TransferLocalRef hands the
				// local reference to the wrapper, so it is not deleted here.
				return  global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory>(_members.StaticFields.GetObjectValue("BAD_REQUEST.Lcom/telvilin/sdk/error/HttpErrorCategory;").Handle,  JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("FORBIDDEN")]
		public static global::Com.Telvilin.Sdk.Error.HttpErrorCategory Forbidden {
			get {
				return  global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory>(_members.StaticFields.GetObjectValue("FORBIDDEN.Lcom/telvilin/sdk/error/HttpErrorCategory;").Handle,  JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_FOUND")]
		public static global::Com.Telvilin.Sdk.Error.HttpErrorCategory NotFound {
			get {
				return  global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory>(_members.StaticFields.GetObjectValue("NOT_FOUND.Lcom/telvilin/sdk/error/HttpErrorCategory;").Handle,  JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("RANGE_NOT_SATISFIABLE")]
		public static global::Com.Telvilin.Sdk.Error.HttpErrorCategory RangeNotSatisfiable {
			get {
				return  global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory>(_members.StaticFields.GetObjectValue("RANGE_NOT_SATISFIABLE.Lcom/telvilin/sdk/error/HttpErrorCategory;").Handle,  JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SERVER_ERROR")]
		public static global::Com.Telvilin.Sdk.Error.HttpErrorCategory ServerError {
			get {
				return  global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory>(_members.StaticFields.GetObjectValue("SERVER_ERROR.Lcom/telvilin/sdk/error/HttpErrorCategory;").Handle,  JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNAUTHORIZED")]
		public static global::Com.Telvilin.Sdk.Error.HttpErrorCategory Unauthorized {
			get {
				return  global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory>(_members.StaticFields.GetObjectValue("UNAUTHORIZED.Lcom/telvilin/sdk/error/HttpErrorCategory;").Handle,  JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNKNOWN")]
		public static global::Com.Telvilin.Sdk.Error.HttpErrorCategory Unknown {
			get {
				return  global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory>(_members.StaticFields.GetObjectValue("UNKNOWN.Lcom/telvilin/sdk/error/HttpErrorCategory;").Handle,  JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Every field read and method call in this class resolves through this table, keyed by
		/// name and JNI signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/error/HttpErrorCategory", typeof (HttpErrorCategory));

		/// <summary>
		/// Raw JNI handle of the Java class object, taken from the same member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. Because it is internal, outside callers get instances
		/// only from the static properties and methods.
		/// </summary>
		internal HttpErrorCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("getHttpErrorCategory", "(I)Lcom/telvilin/sdk/error/HttpErrorCategory;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Error.HttpErrorCategory GetHttpErrorCategory (int code)
		{
			// A one-slot argument buffer on the stack that lives only for this call. For example,
			// a code of 404 is passed as a JNI int to the Java getHttpErrorCategory, and whatever
			// category that method returns is wrapped.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getHttpErrorCategory.(I)Lcom/telvilin/sdk/error/HttpErrorCategory;", __args);
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/error/HttpErrorCategory;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Error.HttpErrorCategory ValueOf (string name)
		{
			// Creates a Java string as a local reference. The finally block deletes it even when
			// the call throws; Java's enum valueOf throws for a name that matches no constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/error/HttpErrorCategory;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Error.HttpErrorCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[Register ("values", "()[Lcom/telvilin/sdk/error/HttpErrorCategory;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Error.HttpErrorCategory[] Values ()
		{
			var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/telvilin/sdk/error/HttpErrorCategory;", null);
			// Converts the returned Java array into a managed array of category wrappers and takes
			// ownership of the array's local reference.
			return (global::Com.Telvilin.Sdk.Error.HttpErrorCategory[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Error.HttpErrorCategory));
		}
	}
}
