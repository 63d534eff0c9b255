/*
 * Managed counterpart of a Java abstract class whose one overridable operation turns a
 * NetGenericPageData into a PageItem. A managed subclass overrides GetPageItem. When Java calls
 * getPageItem on that subclass's peer, the runtime routes the call through the handler method to
 * n_GetPageItem, which unwraps the argument and calls the override. The base GetPageItem sends the
 * call to the Java implementation. BasePageMapperInvoker is the concrete type used to wrap Java
 * instances that arrive without a known managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Resolver.Api
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.resolver.api']/class[@name='BasePageMapper']"
	[Register ("com/telvilin/sdk/injector/resolver/api/BasePageMapper", DoNotGenerateAcw=true)]
	public abstract partial class BasePageMapper : global::Java.Lang.Object {
		/// <summary>
		/// Delegate for the getPageItem callback. It is built once, on the first request from the
		/// runtime, and shared by all subclasses.
		/// </summary>
		static Delegate cb_getPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_;
	
		/// <summary>
		/// Hides the base member of the same name with this class's own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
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

		protected BasePageMapper (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.injector.resolver.api']/class[@name='BasePageMapper']/constructor[@name='BasePageMapper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BasePageMapper ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a handle is already set, for example when the Java side created this peer, the
			// method returns early so no second Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() passes the real managed subclass, so the matching Java class is
			// instantiated. The object is created in two steps around SetHandle, so the managed
			// peer is linked before the Java constructor can call back into it.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate GetGetPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_Handler ()
		{
			if (cb_getPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_ == null)
				cb_getPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_);
			return cb_getPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_;
		}

		/// <summary>
		/// Java-to-managed entry for getPageItem. The result goes back as a new local reference, or
		/// as a zero handle if the override returns null.
		/// </summary>
		static IntPtr n_GetPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_genericPageData)
		{
			global::Com.Telvilin.Sdk.Injector.Resolver.Api.BasePageMapper __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Resolver.Api.BasePageMapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator does not stop a null Java argument from arriving here as
			// null, so overrides of GetPageItem can receive null.
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.NetGenericPageData genericPageData = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.NetGenericPageData> (native_genericPageData, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageItem __ret = __this.GetPageItem (genericPageData);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getPageItem", "(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/PageItem;", "GetGetPageItem_Lcom_telvilin_sdk_injector_net_model_inject_page_NetGenericPageData_Handler")]
		protected virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageItem? GetPageItem (global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.NetGenericPageData? genericPageData)
		{
			const string __id = "getPageItem.(Lcom/telvilin/sdk/injector/net/model/inject/page/NetGenericPageData;)Lcom/telvilin/sdk/injector/net/model/inject/page/PageItem;";
			// A null genericPageData is sent as a zero handle, which Java receives as null. A
			// non-null one lends its own handle.
			IntPtr native_genericPageData = (genericPageData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) genericPageData).Handle;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_genericPageData);
			// The call is made by method signature through the peer members and returns a local
			// reference to the Java result.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef hands the returned reference to the PageItem wrapper. A Java null
			// gives null.
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageItem> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		/// <summary>
		/// XAPeerMembers keyed by the Java class name. ThresholdClass, ThresholdType and the
		/// constructor all use it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/resolver/api/BasePageMapper", typeof (BasePageMapper));
	}
	
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/resolver/api/BasePageMapper", DoNotGenerateAcw=true)]
	internal partial class BasePageMapperInvoker : BasePageMapper {

		/// <summary>
		/// A concrete subclass so that Java objects typed as the abstract class can still be
		/// wrapped. It keeps the inherited GetPageItem, which calls into Java.
		/// </summary>
		public BasePageMapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Its own peer-member table, so the ThresholdType reported by the invoker is the invoker
		/// type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/injector/resolver/api/BasePageMapper", typeof (BasePageMapperInvoker));
	}
}
