/*
 * Wraps a Java LinearLayout subclass and exposes its (Context, AttributeSet) constructor along
 * with its createDots(count) and activateIndicator(position) methods. The constructor creates the
 * Java object through _members, using the Java class of a managed subclass when there is one. Each
 * method forwards its int argument to the Java method of the same name. For each method, a static
 * handler pair builds the delegate once; Java calls pass through that delegate to reach a managed
 * override, so overrides written in C# run when Java invokes them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorsLayout']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/ui/walkthrough/indicators/IndicatorsLayout", DoNotGenerateAcw=true)]
	public partial class IndicatorsLayout : global::Android.Widget.LinearLayout {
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
		/// Used by the runtime to wrap an existing Java layout; transfer states whether this
		/// wrapper owns the reference.
		/// </summary>
		protected IndicatorsLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/ui/walkthrough/indicators/IndicatorsLayout", typeof (IndicatorsLayout));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorsLayout']/constructor[@name='IndicatorsLayout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe IndicatorsLayout (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this peer is only being
			// attached to it, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A null context or attrs is passed as a zero handle, so the Java constructor
				// receives null.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// GetType() makes a managed subclass get its own Java class. The handle is set
				// before FinishCreateInstance so that the constructor step runs on an object
				// already bound to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_activateIndicator_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the activateIndicator callback delegate on first request and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetActivateIndicator_IHandler ()
		{
			if (cb_activateIndicator_I == null)
				cb_activateIndicator_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ActivateIndicator_I);
			return cb_activateIndicator_I;
		}

		/// <summary>
		/// Receives position from Java unchanged; the managed side does no range check before
		/// calling the override.
		/// </summary>
		static void n_ActivateIndicator_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorsLayout __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorsLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ActivateIndicator (position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorsLayout']/method[@name='activateIndicator' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("activateIndicator", "(I)V", "GetActivateIndicator_IHandler")]
		public unsafe virtual void ActivateIndicator (int position)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (position);
				// Virtual for this exact type and non-virtual for managed subclasses, so a managed
				// override calling base.ActivateIndicator reaches Java without recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("activateIndicator.(I)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_createDots_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate caching as above, for createDots.
		/// </summary>
		static Delegate GetCreateDots_IHandler ()
		{
			if (cb_createDots_I == null)
				cb_createDots_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CreateDots_I);
			return cb_createDots_I;
		}

		/// <summary>
		/// Java calls to createDots reach a managed override here, with count unchanged.
		/// </summary>
		static void n_CreateDots_I (IntPtr jnienv, IntPtr native__this, int count)
		{
			global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorsLayout __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.UI.Walkthrough.Indicators.IndicatorsLayout> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CreateDots (count);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.injector.ui.walkthrough.indicators']/class[@name='IndicatorsLayout']/method[@name='createDots' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("createDots", "(I)V", "GetCreateDots_IHandler")]
		public unsafe virtual void CreateDots (int count)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (count);
				// The count is forwarded as-is; this wrapper does not check it for zero or
				// negative values.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("createDots.(I)V", this, __args);
			} finally {
			}
		}

	}
}
