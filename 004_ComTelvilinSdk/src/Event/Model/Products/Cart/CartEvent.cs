/*
 * Exposes a Java cart event to managed code as an abstract class with setters for category, name,
 * producer, URL, offline flag and regular and discounted prices. Calls go both ways. Each managed
 * setter packs its argument into a JNI argument slot and calls the Java method through the shared
 * _members table. Each static n_ method is the entry Java uses to reach a managed override,
 * through a lazily built delegate that the Register attribute names. CartEventInvoker gives the
 * runtime a concrete type for wrapping Java instances of this abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Model.Products.Cart
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='CartEvent']"
	[Register ("com/telvilin/sdk/event/model/products/cart/CartEvent", DoNotGenerateAcw=true)]
	public abstract partial class CartEvent : Event {
		/// <summary>
		/// One shared table for this Java class that caches method lookups by JNI name and
		/// signature; every setter and the class handle below go through it, and subclasses declare
		/// their own.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/model/products/cart/CartEvent", typeof (CartEvent));

		/// <summary>
		/// The Java class reference for this type, read from the table above; it hides the
		/// class_ref inherited from Event.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These three overrides report this class's own member table, Java class handle and
		/// managed type in place of those of Event.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether this object takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected CartEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for setCategory; it stays null until the handler below is first
		/// asked for it, then is reused.
		/// </summary>
		static Delegate cb_setCategory_Ljava_lang_String_;
		/// <summary>
		/// Named as the connector in SetCategory's Register attribute; it wraps n_SetCategory so a
		/// Java call to setCategory can reach a managed override.
		/// </summary>
		static Delegate GetSetCategory_Ljava_lang_String_Handler ()
		{
			if (cb_setCategory_Ljava_lang_String_ == null)
				cb_setCategory_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCategory_Ljava_lang_String_);
			return cb_setCategory_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry: native__this and native_category are borrowed (DoNotTransfer), so
		/// the JNI references stay with the caller. The managed object is looked up and its
		/// SetCategory, possibly overridden, runs.
		/// </summary>
		static void n_SetCategory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_category)
		{
			global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? category = Android.Runtime.JNIEnv.GetString (native_category, JniHandleOwnership.DoNotTransfer);
			__this.SetCategory (category!);
		}

		/// <summary>
		/// Managed-to-Java direction: the string becomes a new Java local reference in a one-slot
		/// stack-allocated array, and the signature string picks the exact Java overload to call.
		/// </summary>
		[Register ("setCategory", "(Ljava/lang/String;)V", "GetSetCategory_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCategory (string category)
		{
			IntPtr native_category = JNIEnv.NewString (category);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_category);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCategory.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if the Java call throws, so every call frees the one local reference
				// it made.
				JNIEnv.DeleteLocalRef (native_category);
			}
		}

		/// <summary>
		/// Same lazy delegate pattern as setCategory, here for setDiscountedPrice, which takes a
		/// UnitPrice object.
		/// </summary>
		static Delegate cb_setDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_;
		static Delegate GetSetDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_Handler ()
		{
			if (cb_setDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_ == null)
				cb_setDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_);
			return cb_setDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_;
		}

		static void n_SetDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_discountedPrice)
		{
			global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The UnitPrice argument is resolved to its managed object without taking ownership of
			// the Java reference.
			global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice discountedPrice = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice> (native_discountedPrice, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDiscountedPrice (discountedPrice);
		}

		[Register ("setDiscountedPrice", "(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", "GetSetDiscountedPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_Handler")]
		public virtual unsafe void SetDiscountedPrice (global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice? discountedPrice)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// An object argument needs no reference of its own: the price's existing handle is
			// passed, and a null price becomes IntPtr.Zero, which JNI treats as a Java null.
			// Nothing is freed, because the handle belongs to the UnitPrice.
			__args [0] = new JniArgumentValue ((object?) discountedPrice == null ? IntPtr.Zero : ((global::Java.Lang.Object) discountedPrice).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDiscountedPrice.(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", this, __args);
		}

		/// <summary>
		/// setName repeats the setCategory pattern: a borrowed string comes in from Java, and a new
		/// local reference goes out to Java.
		/// </summary>
		static Delegate cb_setName_Ljava_lang_String_;
		static Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.SetName (name!);
		}

		[Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
		public virtual unsafe void SetName (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setName.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Delegate cache for setOffline, whose callback takes a plain bool, so neither direction
		/// converts a reference.
		/// </summary>
		static Delegate cb_setOffline_Z;
		static Delegate GetSetOffline_ZHandler ()
		{
			if (cb_setOffline_Z == null)
				cb_setOffline_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOffline_Z);
			return cb_setOffline_Z;
		}

		static void n_SetOffline_Z (IntPtr jnienv, IntPtr native__this, bool offline)
		{
			global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOffline (offline);
		}

		[Register ("setOffline", "(Z)V", "GetSetOffline_ZHandler")]
		public virtual unsafe void SetOffline (bool offline)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A boolean fits straight into the slot and matches the Z in the signature; no
			// reference is made, so there is no try/finally.
			__args [0] = new JniArgumentValue (offline);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setOffline.(Z)V", this, __args);
		}

		/// <summary>
		/// setProducer repeats the string setter pattern.
		/// </summary>
		static Delegate cb_setProducer_Ljava_lang_String_;
		static Delegate GetSetProducer_Ljava_lang_String_Handler ()
		{
			if (cb_setProducer_Ljava_lang_String_ == null)
				cb_setProducer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProducer_Ljava_lang_String_);
			return cb_setProducer_Ljava_lang_String_;
		}

		static void n_SetProducer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_producer)
		{
			global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? producer = Android.Runtime.JNIEnv.GetString (native_producer, JniHandleOwnership.DoNotTransfer);
			__this.SetProducer (producer!);
		}

		[Register ("setProducer", "(Ljava/lang/String;)V", "GetSetProducer_Ljava_lang_String_Handler")]
		public virtual unsafe void SetProducer (string producer)
		{
			IntPtr native_producer = JNIEnv.NewString (producer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_producer);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setProducer.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_producer);
			}
		}

		/// <summary>
		/// setRegularPrice repeats the UnitPrice pattern, including passing null as IntPtr.Zero.
		/// </summary>
		static Delegate cb_setRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_;
		static Delegate GetSetRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_Handler ()
		{
			if (cb_setRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_ == null)
				cb_setRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_);
			return cb_setRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_;
		}

		static void n_SetRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_ (IntPtr jnienv, IntPtr native__this, IntPtr native_regularPrice)
		{
			global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice regularPrice = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice> (native_regularPrice, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRegularPrice (regularPrice);
		}

		[Register ("setRegularPrice", "(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", "GetSetRegularPrice_Lcom_telvilin_sdk_event_model_model_UnitPrice_Handler")]
		public virtual unsafe void SetRegularPrice (global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice? regularPrice)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((object?) regularPrice == null ? IntPtr.Zero : ((global::Java.Lang.Object) regularPrice).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRegularPrice.(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", this, __args);
		}

		/// <summary>
		/// setUrl, the last string setter, repeats the same pattern.
		/// </summary>
		static Delegate cb_setUrl_Ljava_lang_String_;
		static Delegate GetSetUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setUrl_Ljava_lang_String_ == null)
				cb_setUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUrl_Ljava_lang_String_);
			return cb_setUrl_Ljava_lang_String_;
		}

		static void n_SetUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = Android.Runtime.JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			__this.SetUrl (url!);
		}

		[Register ("setUrl", "(Ljava/lang/String;)V", "GetSetUrl_Ljava_lang_String_Handler")]
		public virtual unsafe void SetUrl (string url)
		{
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUrl.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

	}

	/// <summary>
	/// A concrete class registered under the same Java name, so the runtime has a type it can
	/// create when a Java CartEvent must be wrapped and no more specific managed type is known.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/model/products/cart/CartEvent", DoNotGenerateAcw=true)]
	internal class CartEventInvoker : CartEvent {

		/// <summary>
		/// Called with an existing handle; it adds no behaviour, so setter calls go through the
		/// inherited CartEvent methods.
		/// </summary>
		public CartEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Its own member table, tied to CartEventInvoker as the managed type; ThresholdClass is
		/// not overridden here, so it still comes from CartEvent.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/event/model/products/cart/CartEvent", typeof (CartEventInvoker));
	}
}
