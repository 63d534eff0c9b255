/*
 * Wraps a Java class of the same name so managed code can create it and pass view click and
 * long-click events to its Java methods. One static peer-members table, keyed by the JNI class
 * name, backs the class handle, the threshold properties, the constructor and both forwarding
 * methods. The public constructor builds a Java object only when no handle is set yet. Each
 * tracking method puts the view's JNI handle into a one-slot argument buffer and calls the Java
 * method by name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Telvilin.Sdk.Event.Aspect {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackClickAspect']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackClickAspect", DoNotGenerateAcw = true)]
	public sealed class TrackClickAspect : global::Com.Telvilin.Sdk.Event.BaseViewAspect {
				internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the managed peer takes over the reference.
		/// </summary>
		internal TrackClickAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolves the Java class by its slash-separated JNI name and caches method lookups, so
		/// that name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackClickAspect", typeof (TrackClickAspect));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackClickAspect']/constructor[@name='TrackClickAspect' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackClickAspect () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when Java created the object first and the runtime is
			// wrapping it, so a second Java instance is not made.
			if (Handle != IntPtr.Zero)
				return;
				{
				  // Creation takes two steps: allocate the Java object for the actual runtime type
				  // and take over its local reference, then run the Java no-argument constructor.
				  JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				  SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				  _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackClickAspect']/method[@name='trackClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("trackClick", "(Landroid/view/View;)V", "")]
		public unsafe void TrackClick (global::Android.Views.View view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view reaches Java as a null reference (IntPtr.Zero) instead of throwing here.
			__args [0] = new JniArgumentValue ((global::System.Object) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			// The lookup key joins the Java method name and its JNI signature: one View argument,
			// void return.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("trackClick.(Landroid/view/View;)V", this, __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackClickAspect']/method[@name='trackLongClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("trackLongClick", "(Landroid/view/View;)V", "")]
		public unsafe void TrackLongClick (global::Android.Views.View view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Marshals the view the same way as TrackClick but targets the long-click method.
			__args [0] = new JniArgumentValue ((global::System.Object) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("trackLongClick.(Landroid/view/View;)V", this, __args);
		}

	}
}
