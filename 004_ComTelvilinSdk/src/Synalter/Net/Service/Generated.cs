/*
 * Lets managed code use the Java classes and interfaces of an Android library through JNI. Each
 * wrapper keeps a static JniPeerMembers table keyed by its Java class name, and property getters
 * and static calls forward through it to the Java method named by a "name.signature" string.
 * Returned local references become managed peers, strings or lists. Invoker classes wrap Java
 * objects known only by an interface: they check the instance's type first and hold a global
 * reference to its class until disposed. The model classes also build callback delegates on
 * demand, so Java calls on a managed subclass reach its overridden properties. A SynalterResponse
 * holds a list of SynalterRule, and each rule points to its SynalterModifiedData, a date and a
 * ValidThrough object.
 */
namespace Com.Telvilin.Sdk.Synalter.Net.Service {
	using System;
	using System.Collections.Generic;
	using Android.Runtime;
	using Java.Interop;

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.synalter.net.service']/interface[@name='ISynalterWebService']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/net/service/ISynalterWebService", DoNotGenerateAcw=true)]
	internal class ISynalterWebServiceInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Synalter.Net.Service.ISynalterWebService {
		/// <summary>
		/// One lookup table per class, shared by every invoker instance. It resolves and caches
		/// Java method IDs for the interface's Java name, and it reports the invoker as the managed
		/// peer type.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/synalter/net/service/ISynalterWebService", typeof (ISynalterWebServiceInvoker));

		/// <summary>
		/// Global reference to the runtime Java class of the wrapped instance, which can be any
		/// class implementing the interface. The constructor creates it, Dispose releases it, and
		/// ThresholdClass returns it.
		/// </summary>
		global::System.IntPtr class_ref;
		/// <summary>
		/// Handle of the interface's own Java class, not of the instance's class. Validate uses it
		/// for the instance check.
		/// </summary>
		static new global::System.IntPtr java_class_ref {
			get {return _members.JniPeerType.PeerReference.Handle;}
		}
		/// <summary>
		/// Gives the runtime this class's lookup table, so calls made through the base type resolve
		/// against the interface's Java name.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}
		/// <summary>
		/// Reports the instance's concrete Java class rather than the interface, because an
		/// interface has no implementation of its own to stand for.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base GetObject so callers get the interface type directly. The ownership flag
		/// is passed through unchanged, so TransferLocalRef hands the caller's local reference over
		/// to the peer.
		/// </summary>
		public static new ISynalterWebService GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Net.Service.ISynalterWebService> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base constructor takes the handle. A
		/// handle whose object does not implement the Java interface is therefore rejected before
		/// any peer is bound to it. The exception message names the actual Java class of the
		/// object.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf tests against the interface class, so an object of any implementing
			// class, including a subclass, passes.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.synalter.net.service.ISynalterWebService"));
			return handle;
		}

		/// <summary>
		/// Releases the per-instance class reference before the base peer is torn down.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip DeleteGlobalRef instead of freeing the
			// same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor stores the validated handle according to the given ownership flag.
		/// The class reference is taken afterwards from the bound Handle.
		/// </summary>
		public ISynalterWebServiceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns only a local reference, which is valid only within the
			// current JNI frame. It is promoted to a global reference so it can outlive this call,
			// and then the local one is deleted to free its slot.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
	}

	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/net/service/SynalterWebService", DoNotGenerateAcw=true)]
	public class SynalterWebService : global::Com.Telvilin.Sdk.Core.Net.Service.BaseService, global::Com.Telvilin.Sdk.Synalter.Net.Service.ISynalterWebService {
		/// <summary>
		/// Lookup table for the concrete Java class. It is shared by all instances and subclasses
		/// of this wrapper.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/net/service/SynalterWebService", typeof (SynalterWebService));

		/// <summary>
		/// Handle of the declared Java class. It is static and the same for every instance, and
		/// 'new' hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the invoker, this returns the class declared in _members rather than a
		/// per-instance class, because this wrapper stands for one concrete Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The handle and ownership
		/// flag are passed straight to the base peer.
		/// </summary>
		protected SynalterWebService (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.net.service']/class[@name='SynalterWebService']/method[@name='getInstance' and count(parameter)=0]"
		public unsafe static global::Com.Telvilin.Sdk.Synalter.Net.Service.ISynalterWebService Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/telvilin/sdk/synalter/net/service/ISynalterWebService;", "GetGetInstanceHandler")]
			get {
				// Calls the static Java getInstance with no arguments. The local reference it
				// returns is transferred to GetObject, which wraps the object as
				// ISynalterWebService.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Net.Service.ISynalterWebService> (_members.StaticMethods.InvokeObjectMethod ("getInstance.()Lcom/telvilin/sdk/synalter/net/service/ISynalterWebService;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

namespace Com.Telvilin.Sdk.Synalter.Net.Api {
	using System;
	using System.Collections.Generic;
	using Android.Runtime;
	using Java.Interop;

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.synalter.net.api']/interface[@name='SynalterApi']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/net/api/SynalterApi", DoNotGenerateAcw=true)]
	internal class ISynalterApiInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Synalter.Net.Api.ISynalterApi {
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/telvilin/sdk/synalter/net/api/SynalterApi", typeof (ISynalterApiInvoker));

		/// <summary>
		/// Per-instance global class reference, with the same lifetime rules as in
		/// ISynalterWebServiceInvoker: created in the constructor and released in Dispose.
		/// </summary>
		global::System.IntPtr class_ref;
		static new global::System.IntPtr java_class_ref {
			get {return _members.JniPeerType.PeerReference.Handle;}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {return _members;}
		}
		/// <summary>
		/// Returns the wrapped instance's own class, as the other invoker does.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the object typed as ISynalterApi, passing the ownership flag through unchanged.
		/// </summary>
		public static new ISynalterApi GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Net.Api.ISynalterApi> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object is not a com.telvilin.sdk.synalter.net.api.SynalterApi
		/// before the base constructor binds them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.synalter.net.api.SynalterApi"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and the reset that follows keep a repeated Dispose from deleting the
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, then the base binds Handle, then the body derives the class
		/// reference from it.
		/// </summary>
		public ISynalterApiInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Local class reference from GetObjectClass, promoted to a global reference and then
			// freed, as in the other invoker.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
	}

}

namespace Com.Telvilin.Sdk.Synalter.Model {
	using System;
	using System.Collections.Generic;
	using Android.Runtime;
	using Java.Interop;

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterMockResponse']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/model/SynalterMockResponse", DoNotGenerateAcw=true)]
	public class SynalterMockResponse : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java SynalterMockResponse class. The static CreateResponse call and
		/// the constructor both resolve through it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/model/SynalterMockResponse", typeof (SynalterMockResponse));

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

		/// <summary>
		/// Wraps an existing Java object without running any Java constructor.
		/// </summary>
		protected SynalterMockResponse (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterMockResponse']/constructor[@name='SynalterMockResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SynalterMockResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java object is already bound to this peer. Returning
			// early avoids creating and binding a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Passing the runtime type lets a managed subclass be created as its own Java
				// counterpart. The local reference is handed to SetHandle before
				// FinishCreateInstance runs the "()V" constructor on the now-bound object.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterMockResponse']/method[@name='createResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("createResponse", "(Ljava/lang/String;)Lcom/telvilin/sdk/synalter/model/SynalterResponse;", "")]
		public unsafe static global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse CreateResponse (string email)
		{
			// The managed email becomes a Java string local reference. The finally block deletes
			// it whether the call returns normally or throws.
			IntPtr native_email = JNIEnv.NewString (email);
			try {
				// One stack slot, matching the single String parameter in the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_email);
				// The id joins the Java method name and its exact JNI signature. If either does
				// not match the Java class, the method lookup fails.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createResponse.(Ljava/lang/String;)Lcom/telvilin/sdk/synalter/model/SynalterResponse;", __args);
				// The returned local reference is transferred, so the SynalterResponse peer owns
				// it and the caller has nothing to free.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_email);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/model/SynalterModifiedData", DoNotGenerateAcw=true)]
	public class SynalterModifiedData : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java SynalterModifiedData class, used by the constructor and all
		/// six getters.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/model/SynalterModifiedData", typeof (SynalterModifiedData));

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

		protected SynalterModifiedData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegates, one for each overridable getter. Each stays null until its
		/// Get...Handler method is first called, and is reused after that.
		/// </summary>
		static Delegate cb_hasId;
		static Delegate cb_hasImage;
		static Delegate cb_hasText;
		static Delegate cb_getId;
		static Delegate cb_getImage;
		static Delegate cb_getText;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']/constructor[@name='SynalterModifiedData' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SynalterModifiedData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The same two-phase creation as SynalterMockResponse: create for the runtime
				// type, bind the handle, then finish the "()V" constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Named as the handler in HasId's Register attribute. It builds the JNI-callable delegate
		/// around n_HasId once, then returns the cached one.
		/// </summary>
		static Delegate GetHasIdHandler ()
		{
			if (cb_hasId == null)
				cb_hasId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasId);
			return cb_hasId;
		}

		/// <summary>
		/// Entry point from Java into managed code. DoNotTransfer leaves the reference owned by the
		/// JNI call frame while the managed peer is looked up.
		/// </summary>
		static bool n_HasId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, so a subclass that overrides HasId supplies the answer
			// to Java.
			return __this.HasId;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']/method[@name='hasId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hasId", "()Z", "GetHasIdHandler")]
		public virtual unsafe bool HasId {
			get {
				const string __id = "hasId.()Z";
				
				try {
					// Virtual dispatch on the Java side, with no arguments, so an override in a
					// Java subclass is honored.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate that Java uses to reach n_HasImage.
		/// </summary>
		static Delegate GetHasImageHandler ()
		{
			if (cb_hasImage == null)
				cb_hasImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasImage);
			return cb_hasImage;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of the reference, then returns its
		/// HasImage value.
		/// </summary>
		static bool n_HasImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasImage;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']/method[@name='hasImage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hasImage", "()Z", "GetHasImageHandler")]
		public virtual unsafe bool HasImage {
			get {
				const string __id = "hasImage.()Z";
				
				try {
					// Calls Java hasImage virtually and returns the boolean unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily builds and caches the delegate that Java uses to reach n_HasText.
		/// </summary>
		static Delegate GetHasTextHandler ()
		{
			if (cb_hasText == null)
				cb_hasText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasText);
			return cb_hasText;
		}

		/// <summary>
		/// Looks up the peer without taking ownership and returns its HasText value to Java.
		/// </summary>
		static bool n_HasText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasText;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']/method[@name='hasText' and count(parameter)=0]"
		[global::Android.Runtime.Register ("hasText", "()Z", "GetHasTextHandler")]
		public virtual unsafe bool HasText {
			get {
				const string __id = "hasText.()Z";
				
				try {
					// Calls Java hasText virtually and returns its boolean result.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the delegate for n_GetId. It returns an IntPtr because the Java side receives a
		/// String reference.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Converts the managed Id string into a new Java string local reference, which is handed
		/// back to the Java caller.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id);
		}

		/// <summary>
		/// Caches the delegate for n_GetImage, which returns a Java String reference.
		/// </summary>
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImage);
			return cb_getImage;
		}

		/// <summary>
		/// Converts the managed Image value into a new Java string and returns its reference to
		/// Java.
		/// </summary>
		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Image);
		}

		/// <summary>
		/// Caches the delegate for n_GetText, which returns a Java String reference.
		/// </summary>
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetText);
			return cb_getText;
		}

		/// <summary>
		/// Converts the managed Text value into a new Java string and returns its reference to
		/// Java.
		/// </summary>
		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Text);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']/method[@name='getId' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
		public virtual unsafe string Id {
			get {
				const string __id = "getId.()Ljava/lang/String;";
				
				try {
					// Calls Java getId virtually. TransferLocalRef makes GetString release the
					// returned local reference after reading it into a managed string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']/method[@name='getImage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getImage", "()Ljava/lang/String;", "GetGetImageHandler")]
		public virtual unsafe string Image {
			get {
				const string __id = "getImage.()Ljava/lang/String;";
				
				try {
					// Calls Java getImage and turns the resulting Java String into a managed
					// string, consuming the local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterModifiedData']/method[@name='getText' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler")]
		public virtual unsafe string Text {
			get {
				const string __id = "getText.()Ljava/lang/String;";
				
				try {
					// Calls Java getText and turns the result into a managed string, consuming the
					// local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterResponse']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/model/SynalterResponse", DoNotGenerateAcw=true)]
	public class SynalterResponse : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java SynalterResponse class, which is also the type CreateResponse
		/// returns.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/model/SynalterResponse", typeof (SynalterResponse));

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

		protected SynalterResponse (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegates for IsDebug and SynalterRules, each created on first request.
		/// </summary>
		static Delegate cb_isDebug;
		static Delegate cb_getSynalterRules;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterResponse']/constructor[@name='SynalterResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SynalterResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Creates the Java object for the runtime type, binds its handle, and then
				// finishes the "()V" constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds the delegate around n_IsDebug once and returns the cached instance on later
		/// calls.
		/// </summary>
		static Delegate GetIsDebugHandler ()
		{
			if (cb_isDebug == null)
				cb_isDebug = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDebug);
			return cb_isDebug;
		}

		/// <summary>
		/// Java-to-managed entry point. It looks up the peer without transfer, and its return value
		/// reflects any managed override of IsDebug.
		/// </summary>
		static bool n_IsDebug (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDebug;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterResponse']/method[@name='isDebug' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isDebug", "()Z", "GetIsDebugHandler")]
		public virtual unsafe bool IsDebug {
			get {
				const string __id = "isDebug.()Z";
				
				try {
					// Calls Java isDebug virtually and returns the boolean directly.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds and caches the delegate around n_GetSynalterRules.
		/// </summary>
		static Delegate GetGetSynalterRulesHandler ()
		{
			if (cb_getSynalterRules == null)
				cb_getSynalterRules = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSynalterRules);
			return cb_getSynalterRules;
		}

		/// <summary>
		/// Java-to-managed entry point for the rule list. Its result must be a JNI handle, not a
		/// managed list.
		/// </summary>
		static IntPtr n_GetSynalterRules (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed IList of SynalterRule into a Java list local reference that Java
			// can use as the result of getSynalterRules.
			return global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule>.ToLocalJniHandle (__this.SynalterRules);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterResponse']/method[@name='getSynalterRules' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSynalterRules", "()Ljava/util/List;", "GetGetSynalterRulesHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule> SynalterRules {
			get {
				const string __id = "getSynalterRules.()Ljava/util/List;";
				
				try {
					// Calls Java getSynalterRules virtually. The result is a raw java.util.List
					// reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList of SynalterRule.
					// TransferLocalRef gives the wrapper ownership of the local reference.
					return global::Android.Runtime.JavaList<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterRule']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/synalter/model/SynalterRule", DoNotGenerateAcw=true)]
	public class SynalterRule : global::Java.Lang.Object {
		/// <summary>
		/// Lookup table for the Java SynalterRule class, used by the constructor and the five
		/// getters.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/telvilin/sdk/synalter/model/SynalterRule", typeof (SynalterRule));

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

		protected SynalterRule (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegates, one for each overridable SynalterRule getter, each created on
		/// first request.
		/// </summary>
		static Delegate cb_getComponentPath;
		static Delegate cb_getOrigin;
		static Delegate cb_getPublicationDate;
		static Delegate cb_getSynalterModifiedData;
		static Delegate cb_getValidThrough;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterRule']/constructor[@name='SynalterRule' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SynalterRule () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Creates the Java object for the runtime type, binds its handle, and then
				// finishes the "()V" constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds and caches the delegate around n_GetComponentPath.
		/// </summary>
		static Delegate GetGetComponentPathHandler ()
		{
			if (cb_getComponentPath == null)
				cb_getComponentPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetComponentPath);
			return cb_getComponentPath;
		}

		/// <summary>
		/// Looks up the peer without transfer and returns its ComponentPath value to Java as a new
		/// Java string reference.
		/// </summary>
		static IntPtr n_GetComponentPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ComponentPath);
		}

		/// <summary>
		/// Builds and caches the delegate around n_GetOrigin.
		/// </summary>
		static Delegate GetGetOriginHandler ()
		{
			if (cb_getOrigin == null)
				cb_getOrigin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOrigin);
			return cb_getOrigin;
		}

		/// <summary>
		/// Looks up the peer and returns its Origin value as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetOrigin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Origin);
		}

		/// <summary>
		/// Builds and caches the delegate around n_GetPublicationDate.
		/// </summary>
		static Delegate GetGetPublicationDateHandler ()
		{
			if (cb_getPublicationDate == null)
				cb_getPublicationDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPublicationDate);
			return cb_getPublicationDate;
		}

		/// <summary>
		/// The date is already a Java peer, so this returns a local reference to that Java object
		/// rather than converting a value.
		/// </summary>
		static IntPtr n_GetPublicationDate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle produces a local reference that the Java caller receives as the
			// result.
			return JNIEnv.ToLocalJniHandle (__this.PublicationDate);
		}

		/// <summary>
		/// Builds and caches the delegate around n_GetSynalterModifiedData.
		/// </summary>
		static Delegate GetGetSynalterModifiedDataHandler ()
		{
			if (cb_getSynalterModifiedData == null)
				cb_getSynalterModifiedData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSynalterModifiedData);
			return cb_getSynalterModifiedData;
		}

		/// <summary>
		/// Returns a local reference to the Java object behind the managed SynalterModifiedData
		/// peer.
		/// </summary>
		static IntPtr n_GetSynalterModifiedData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SynalterModifiedData);
		}

		/// <summary>
		/// Builds and caches the delegate around n_GetValidThrough.
		/// </summary>
		static Delegate GetGetValidThroughHandler ()
		{
			if (cb_getValidThrough == null)
				cb_getValidThrough = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValidThrough);
			return cb_getValidThrough;
		}

		/// <summary>
		/// Returns a local reference to the Java object behind the managed ValidThrough peer.
		/// </summary>
		static IntPtr n_GetValidThrough (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterRule> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ValidThrough);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterRule']/method[@name='getComponentPath' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getComponentPath", "()Ljava/lang/String;", "GetGetComponentPathHandler")]
		public virtual unsafe string ComponentPath {
			get {
				const string __id = "getComponentPath.()Ljava/lang/String;";
				
				try {
					// Calls Java getComponentPath virtually. GetString consumes the returned local
					// reference while reading it into a managed string.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterRule']/method[@name='getOrigin' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getOrigin", "()Ljava/lang/String;", "GetGetOriginHandler")]
		public virtual unsafe string Origin {
			get {
				const string __id = "getOrigin.()Ljava/lang/String;";
				
				try {
					// Calls Java getOrigin and turns the resulting Java String into a managed
					// string, consuming the local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterRule']/method[@name='getPublicationDate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPublicationDate", "()Ljava/util/Date;", "GetGetPublicationDateHandler")]
		public virtual unsafe global::Java.Util.Date PublicationDate {
			get {
				const string __id = "getPublicationDate.()Ljava/util/Date;";
				
				try {
					// Calls Java getPublicationDate virtually. The returned reference is then
					// wrapped as a Java.Util.Date peer.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef gives the Date peer ownership of the returned local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterRule']/method[@name='getSynalterModifiedData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSynalterModifiedData", "()Lcom/telvilin/sdk/synalter/model/SynalterModifiedData;", "GetGetSynalterModifiedDataHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData SynalterModifiedData {
			get {
				const string __id = "getSynalterModifiedData.()Lcom/telvilin/sdk/synalter/model/SynalterModifiedData;";
				
				try {
					// Calls Java getSynalterModifiedData. The reference is then wrapped as the
					// managed peer type declared in this file.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.SynalterModifiedData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.synalter.model']/class[@name='SynalterRule']/method[@name='getValidThrough' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getValidThrough", "()Lcom/telvilin/sdk/synalter/model/ValidThrough;", "GetGetValidThroughHandler")]
		public virtual unsafe global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough ValidThrough {
			get {
				const string __id = "getValidThrough.()Lcom/telvilin/sdk/synalter/model/ValidThrough;";
				
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned reference as a ValidThrough peer, which takes ownership
					// of the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Synalter.Model.ValidThrough> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
