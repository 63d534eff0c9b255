/*
 * Exposes a Java walkthrough response, which is also a page mapper and an Android Parcelable, to
 * .NET with calls running both ways across JNI. Each managed getter calls the matching Java getter
 * on the same object and wraps what comes back. In the other direction, each n_ method is what
 * Java calls when a managed subclass overrides a member: it finds the managed wrapper for the Java
 * object and returns that member's value as a JNI value. The Get...Handler methods build those
 * callback delegates lazily and keep them in the static cb_ fields, and each handler is named in
 * its member's Register attribute.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.injector.net.model.inject.walkthrough']/class[@name='WalkthroughResponse']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/injector/net/model/inject/walkthrough/WalkthroughResponse", DoNotGenerateAcw=true)]
	public class WalkthroughResponse : global::Com.Telvilin.Sdk.Injector.Resolver.Api.BasePageMapper, global::Android.OS.IParcelable {
		/// <summary>
		/// Caches the Java class and member IDs that every getter, constructor and callback in this
		/// type resolves against.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/injector/net/model/inject/walkthrough/WalkthroughResponse", typeof (WalkthroughResponse));
		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator => global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);


		internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Wraps an existing Java reference, used when Java hands back an object of this type.
		/// </summary>
		protected WalkthroughResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
		protected unsafe WalkthroughResponse (global::Android.OS.Parcel @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip creation when the runtime already bound this wrapper to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null parcel is passed as a null Java reference instead of failing in managed code.
			__args [0] = new JniArgumentValue (((object) @in) == null ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
			// The Java object is created for the runtime type and bound with SetHandle before
			// FinishCreateInstance runs the Parcel constructor, in that order so the handle exists
			// when the constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate cb_getCampaign;
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute of Campaign and looked up by that name when Java methods
		/// of a managed subclass are registered; builds the delegate on first use and returns the
		/// cached one afterward.
		/// </summary>
		static Delegate GetGetCampaignHandler ()
		{
			if (cb_getCampaign == null)
				cb_getCampaign = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCampaign);
			return cb_getCampaign;
		}

		static IntPtr n_GetCampaign (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference to the Java object belongs to the calling Java
			// frame and must not be released by the wrapper.
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the managed property value, which the Java caller
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.Campaign);
		}

		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign Campaign {
			[global::Android.Runtime.Register ("getCampaign", "()Lcom/telvilin/sdk/injector/net/model/Campaign;", "GetGetCampaignHandler")]
			get {
				const string __id = "getCampaign.()Lcom/telvilin/sdk/injector/net/model/Campaign;";

				// Calls Java getCampaign on this object with virtual dispatch and wraps the
				// result, taking over its local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Campaign> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getId;
#pragma warning restore 0169

		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed string into a new Java string reference for the Java caller.
			return JNIEnv.NewString (__this.Id);
		}

		public virtual unsafe string Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the Java string and releases its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_isLoopEnabled;
#pragma warning restore 0169

		/// <summary>
		/// Same lazy delegate cache as GetGetCampaignHandler, but typed to return bool across JNI.
		/// </summary>
		static Delegate GetIsLoopEnabledHandler ()
		{
			if (cb_isLoopEnabled == null)
				cb_isLoopEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLoopEnabled);
			return cb_isLoopEnabled;
		}

		static bool n_IsLoopEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Boolean results cross JNI by value, so there is no reference to create or free.
			return __this.IsLoopEnabled;
		}

		public virtual unsafe bool IsLoopEnabled {
			[global::Android.Runtime.Register ("isLoopEnabled", "()Z", "GetIsLoopEnabledHandler")]
			get {
				const string __id = "isLoopEnabled.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		static Delegate cb_getPages;
#pragma warning restore 0169

		static Delegate GetGetPagesHandler ()
		{
			if (cb_getPages == null)
				cb_getPages = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPages);
			return cb_getPages;
		}

		static IntPtr n_GetPages (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a java.util.List handle returned to Java.
			return JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageItem>.ToLocalJniHandle (__this.Pages);
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageItem> Pages {
			[global::Android.Runtime.Register ("getPages", "()Ljava/util/List;", "GetGetPagesHandler")]
			get {
				const string __id = "getPages.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The JNI signature only says java.util.List, since Java erases generics, so the
				// PageItem element type is assumed by this declaration rather than checked by the
				// call.
				return global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Page.PageItem>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getRawType;
#pragma warning restore 0169

		static Delegate GetGetRawTypeHandler ()
		{
			if (cb_getRawType == null)
				cb_getRawType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRawType);
			return cb_getRawType;
		}

		static IntPtr n_GetRawType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same string conversion as n_GetId, applied to the RawType value.
			return JNIEnv.NewString (__this.RawType);
		}

		public virtual unsafe string RawType {
			[global::Android.Runtime.Register ("getRawType", "()Ljava/lang/String;", "GetGetRawTypeHandler")]
			get {
				const string __id = "getRawType.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_getType;
#pragma warning restore 0169

		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the screen type wrapper as a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}

		public virtual unsafe global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.InjectedScreenType Type {
			[global::Android.Runtime.Register ("getType", "()Lcom/telvilin/sdk/injector/net/model/inject/InjectedScreenType;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Lcom/telvilin/sdk/injector/net/model/inject/InjectedScreenType;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.InjectedScreenType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate cb_areIndicatorsVisible;
#pragma warning restore 0169

		static Delegate GetAreIndicatorsVisibleHandler ()
		{
			if (cb_areIndicatorsVisible == null)
				cb_areIndicatorsVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_AreIndicatorsVisible);
			return cb_areIndicatorsVisible;
		}

		static bool n_AreIndicatorsVisible (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed virtual method, so an override in a managed subclass answers
			// the Java call.
			return __this.AreIndicatorsVisible ();
		}

		[global::Android.Runtime.Register ("areIndicatorsVisible", "()Z", "GetAreIndicatorsVisibleHandler")]
		public virtual unsafe bool AreIndicatorsVisible ()
		{
			const string __id = "areIndicatorsVisible.()Z";

			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate cb_describeContents;
#pragma warning restore 0169

		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the int result straight back, as the boolean callbacks do.
			return __this.DescribeContents ();
		}

		[global::Android.Runtime.Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";

			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

#pragma warning disable 0169
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
#pragma warning restore 0169

		/// <summary>
		/// Builds the write callback as an Action because writeToParcel returns void; the delegate
		/// receives the parcel handle and the raw int flags.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Injector.Net.Model.Inject.Walkthrough.WalkthroughResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java Parcel without taking ownership, since the calling frame still owns
			// that reference.
			global::Android.OS.Parcel dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			// The int flags are cast to the enum as they are, so bits without a named value are
			// kept.
			global::Android.OS.ParcelableWriteFlags flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

		[global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null destination is sent as a null Java reference; the flags go over as their int
			// value.
			__args [0] = new JniArgumentValue (((object) dest) == null ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
			__args [1] = new JniArgumentValue ((int) flags);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
