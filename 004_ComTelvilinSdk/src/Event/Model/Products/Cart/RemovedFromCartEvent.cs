/*
 * Binds a sealed, concrete cart event that managed code can build from a label, SKU, final price
 * and quantity, and in one constructor tracker parameters. Each constructor marshals its
 * arguments, starts the Java instance, attaches the new handle to this object and then finishes
 * construction; string arguments live as local references only for that call. Its setters override
 * those of CartEvent and call the same Java methods through this class's own table, with no
 * Java-to-managed callbacks wired. SetCategories adds a list-based setter.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event.Model.Products.Cart
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']"
	[Register ("com/telvilin/sdk/event/model/products/cart/RemovedFromCartEvent", DoNotGenerateAcw=true)]
	public sealed partial class RemovedFromCartEvent : global::Com.Telvilin.Sdk.Event.Model.Products.Cart.CartEvent {
		/// <summary>
		/// Hides CartEvent's table with one for this Java class, so constructors and setters look
		/// up methods on RemovedFromCartEvent itself.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/model/products/cart/RemovedFromCartEvent", typeof (RemovedFromCartEvent));

		/// <summary>
		/// The Java class handle for this type, from the table above.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides report this class's table, class handle and managed type instead of
		/// those of CartEvent.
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
		/// Wraps an existing Java object; it is internal, so outside code creates instances only
		/// through the public constructors.
		/// </summary>
		internal RemovedFromCartEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/constructor[@name='RemovedFromCartEvent' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.telvilin.sdk.event.model.model.UnitPrice'] and parameter[4][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;I)V", "")]
		public unsafe RemovedFromCartEvent (string? label, string? sku, global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice? finalPrice, int quantity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so the handle is normally still zero here; if one
			// is already attached, a Java object already exists for this instance, and
			// construction stops without making another.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try, and its finally frees
			// them; a null label or sku is passed to NewString as is.
			IntPtr native_label = JNIEnv.NewString (label);
			IntPtr native_sku = JNIEnv.NewString (sku);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_label);
				__args [1] = new JniArgumentValue (native_sku);
				// The price passes its own handle, or IntPtr.Zero for null, and is not freed here
				// because the UnitPrice owns it.
				__args [2] = new JniArgumentValue ((object?) finalPrice == null ? IntPtr.Zero : ((global::Java.Lang.Object) finalPrice).Handle);
				__args [3] = new JniArgumentValue (quantity);
				// Starts the Java instance for the runtime type; the signature must match a Java
				// constructor exactly, or the JNI lookup fails.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;I)V", GetType (), __args);
				// Attaching the handle before FinishCreateInstance ties this managed object to the
				// Java object before construction completes; TransferLocalRef makes this object
				// responsible for the returned reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;I)V", this, __args);
			} finally {
				// Frees only the two string references made above; the price handle and the new
				// object's reference are left alone.
				JNIEnv.DeleteLocalRef (native_label);
				JNIEnv.DeleteLocalRef (native_sku);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/constructor[@name='RemovedFromCartEvent' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.telvilin.sdk.event.model.model.UnitPrice'] and parameter[4][@type='int'] and parameter[5][@type='com.telvilin.sdk.event.TrackerParams']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;ILcom/telvilin/sdk/event/TrackerParams;)V", "")]
		public unsafe RemovedFromCartEvent (string? label, string? sku, global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice? finalPrice, int quantity, global::Com.Telvilin.Sdk.Event.TrackerParams? @params) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard and steps as the four-argument constructor, with tracker parameters as a
			// fifth argument.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_label = JNIEnv.NewString (label);
			IntPtr native_sku = JNIEnv.NewString (sku);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_label);
				__args [1] = new JniArgumentValue (native_sku);
				__args [2] = new JniArgumentValue ((object?) finalPrice == null ? IntPtr.Zero : ((global::Java.Lang.Object) finalPrice).Handle);
				__args [3] = new JniArgumentValue (quantity);
				// The @ escapes the C# keyword params; like the price, it passes its handle or
				// IntPtr.Zero.
				__args [4] = new JniArgumentValue ((object?) @params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				// The signature ends in the TrackerParams type, which selects the five-argument
				// Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;ILcom/telvilin/sdk/event/TrackerParams;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/telvilin/sdk/event/model/model/UnitPrice;ILcom/telvilin/sdk/event/TrackerParams;)V", this, __args);
			} finally {
				// Frees the label and sku references whether or not construction threw.
				JNIEnv.DeleteLocalRef (native_label);
				JNIEnv.DeleteLocalRef (native_sku);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setCategories' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[Register ("setCategories", "(Ljava/util/List;)V", "")]
		public unsafe void SetCategories (IList? p0)
		{
			// Converts the managed list into a Java List local reference, which the finally frees
			// after the call.
			IntPtr native_p0 = JavaList.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// This method has no CartEvent counterpart and is not virtual; it calls
				// setCategories on the Java object directly.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setCategories.(Ljava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCategory", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetCategory (string? p0)
		{
			// The empty connector in the Register attribute means no Java-to-managed callback is
			// wired for this override, and the sealed class leaves no managed subclass to reach.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setCategory.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setDiscountedPrice' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.model.model.UnitPrice']]"
		[Register ("setDiscountedPrice", "(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", "")]
		public override unsafe void SetDiscountedPrice (global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the price handle, or IntPtr.Zero for null, with nothing to free afterwards.
			__args [0] = new JniArgumentValue ((object?) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setDiscountedPrice.(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setName", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetName (string? p0)
		{
			// Same string marshaling as SetCategory, here for setName.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setName.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setOffline' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setOffline", "(Z)V", "")]
		public override unsafe void SetOffline (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The boolean goes straight into the slot; no reference is made, so no cleanup
			// follows.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setOffline.(Z)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setProducer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProducer", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetProducer (string? p0)
		{
			// Same string marshaling, here for setProducer.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setProducer.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setRegularPrice' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.model.model.UnitPrice']]"
		[Register ("setRegularPrice", "(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", "")]
		public override unsafe void SetRegularPrice (global::Com.Telvilin.Sdk.Event.Model.Model.UnitPrice? p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same handle-or-null passing as SetDiscountedPrice, here for setRegularPrice.
			__args [0] = new JniArgumentValue ((object?) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setRegularPrice.(Lcom/telvilin/sdk/event/model/model/UnitPrice;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.model.products.cart']/class[@name='RemovedFromCartEvent']/method[@name='setUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUrl", "(Ljava/lang/String;)V", "")]
		public override unsafe void SetUrl (string? p0)
		{
			// The last string setter; the finally below frees its local reference even if setUrl
			// throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setUrl.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
