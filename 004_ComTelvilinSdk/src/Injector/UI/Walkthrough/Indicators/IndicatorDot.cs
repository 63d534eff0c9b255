/*
 * Wraps a Java FrameLayout subclass that is built from a Context, two colour ints and a size, and
 * exposes its activateDot method to managed code. An instance comes either from the constructor,
 * which creates the Java object for this type or for a managed subclass, or from the static
 * Create, which lets the Java factory build one. ActivateDot forwards its flag to Java, and
 * n_ActivateDot_Z routes Java calls back into a managed override. All calls share the _members
 * table for class and method lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorDot']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/ui/walkthrough/indicators/IndicatorDot", DoNotGenerateAcw=true)]
	public partial class IndicatorDot : global::Android.Widget.FrameLayout {
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used by the runtime to wrap an existing Java dot; transfer states who owns the given
		/// reference.
		/// </summary>
		protected IndicatorDot (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/ui/walkthrough/indicators/IndicatorDot", typeof (IndicatorDot));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorDot']/constructor[@name='IndicatorDot' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;III)V", "")]
		public unsafe IndicatorDot (global::Android.Content.Context context, int activeColor, int inactiveColor, int size) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this peer is being
			// attached to it, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null context is sent as a zero handle and reaches the Java constructor as
				// null; the three ints are passed unchanged.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (activeColor);
				__args [2] = new JniArgumentValue (inactiveColor);
				__args [3] = new JniArgumentValue (size);
				// Passing GetType() lets a managed subclass get an instance of its own Java class
				// instead of the bound one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;III)V", GetType (), __args);
				// The handle is stored before FinishCreateInstance, so the constructor step runs
				// on an object already tied to this managed peer. The peer takes over the local
				// reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;III)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_activateDot_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for Java's activateDot on first request and keeps it in the static
		/// field.
		/// </summary>
		static Delegate GetActivateDot_ZHandler ()
		{
			if (cb_activateDot_Z == null)
				cb_activateDot_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ActivateDot_Z);
			return cb_activateDot_Z;
		}

		/// <summary>
		/// Entry point for Java calls to activateDot when the managed class overrides ActivateDot;
		/// the flag arrives as a plain bool.
		/// </summary>
		static void n_ActivateDot_Z (IntPtr jnienv, IntPtr native__this, bool isActivating)
		{
			global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorDot __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorDot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActivateDot (isActivating);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorDot']/method[@name='activateDot' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("activateDot", "(Z)V", "GetActivateDot_ZHandler")]
		public unsafe virtual void ActivateDot (bool isActivating)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isActivating);
				// Dispatched virtually for this exact type and non-virtually for managed
				// subclasses, so a managed override that calls base.ActivateDot reaches the Java
				// code instead of looping back through n_ActivateDot_Z.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("activateDot.(Z)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorDot']/method[@name='create' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("create", "(Landroid/content/Context;III)Lcom/telvilin/sdk/injector/ui/walkthrough/indicators/IndicatorDot;", "")]
		public static unsafe global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorDot Create (global::Android.Content.Context context, int activeColor, int inactiveColor, int size)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (activeColor);
				__args [2] = new JniArgumentValue (inactiveColor);
				__args [3] = new JniArgumentValue (size);
				// Unlike the constructor, this path involves no managed subclass. The Java factory
				// builds the object, and GetObject wraps the returned local reference and takes
				// ownership of it.
				var __result = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;III)Lcom/telvilin/sdk/injector/ui/walkthrough/indicators/IndicatorDot;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorDot> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
