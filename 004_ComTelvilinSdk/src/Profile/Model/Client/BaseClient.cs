/*
 * Binds an abstract Java base class and its static RESERVED_KEYS string array, which subclasses
 * can read through ReservedKeys. Because the managed type is abstract, the internal
 * BaseClientInvoker gives the runtime a concrete class for wrapping Java objects typed as
 * BaseClient.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Profile.Model.Client
{
	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/BaseClient", DoNotGenerateAcw=true)]
	public abstract class BaseClient : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/profile/model/client/BaseClient", typeof (BaseClient));

		/// <summary>
		/// Every read fetches the static Java field again and copies the String[] into a managed
		/// list, so edits to the returned list do not reach Java.
		/// </summary>
		[Register ("RESERVED_KEYS")]
		protected static global::System.Collections.Generic.IList<string> ReservedKeys {
			get {
				JniObjectReference __v = _members.StaticFields.GetObjectValue ("RESERVED_KEYS.[Ljava/lang/String;");
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java object, so instances come from Java or from
		/// a subclass.
		/// </summary>
		protected BaseClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/profile/model/client/BaseClient", DoNotGenerateAcw=true)]
	internal class BaseClientInvoker : BaseClient {
		/// <summary>
		/// Has its own lookup table with the same Java path but registered to the invoker type,
		/// replacing the base table through new.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/profile/model/client/BaseClient", typeof (BaseClientInvoker));

		/// <summary>
		/// The runtime uses this constructor to wrap a Java BaseClient whose exact managed type is
		/// not bound.
		/// </summary>
		public BaseClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
