/*
 * Lets managed code call an IEventsStorage implementation that exists only in Java and has no
 * managed class of its own. The constructor first checks the handle against the Java interface,
 * then keeps a global reference to the object's own runtime class. Each member looks up its JNI
 * method ID on that class the first time it runs, caches the ID in a per-instance field, and calls
 * through JNIEnv. The static n_ methods carry calls the other way: each takes a call arriving from
 * Java, finds the managed IEventsStorage behind the handle, and forwards to it. Each GetXHandler
 * method builds its delegate once and keeps it in a static field, and Dispose releases the class
 * reference.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;


namespace Com.Telvilin.Sdk.Event.Persistence {

	/// <java-name>com/telvilin/sdk/event/persistence/IEventsStorage</java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/persistence/IEventsStorage", DoNotGenerateAcw=true)]
	internal class IEventsStorageInvoker : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage {

		/// <summary>
		/// Keyed by the Java interface name. java_class_ref resolves to the interface class and is
		/// used only by Validate, while instance calls go through the per-instance class_ref.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/event/persistence/IEventsStorage", typeof (IEventsStorageInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's runtime class rather than the interface, so the threshold
		/// names the concrete Java class this wrapper calls into.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// deleted in Dispose. It holds IntPtr.Zero after disposal, and every cached method ID is
		/// resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for an existing Java handle; transfer decides whether the
		/// wrapper takes over the caller's reference.
		/// </summary>
		public static new global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle to an object that does not
		/// implement the Java interface is rejected before the base class wraps it. The exception
		/// message reports the object's actual Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.telvilin.sdk.event.persistence.IEventsStorage"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before the base dispose releases the instance handle.
		/// Zeroing the field makes a second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEventsStorageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is valid only during the current JNI
			// call. It is therefore promoted to a global reference, and the local one is released
			// right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for calls of getEventCount that arrive from Java. It stays null until
		/// GetGetEventCountHandler first runs and is reused after that.
		/// </summary>
		static Delegate cb_getEventCount;
#pragma warning disable 0169
		static Delegate GetGetEventCountHandler ()
		{
			if (cb_getEventCount == null)
				cb_getEventCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetEventCount);
			return cb_getEventCount;
		}

		/// <summary>
		/// Reached from Java. DoNotTransfer leaves the native reference with the caller, and the
		/// value returned comes from the managed EventCount property.
		/// </summary>
		static long n_GetEventCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EventCount;
		}
#pragma warning restore 0169

		IntPtr id_getEventCount;
		public long EventCount {
			get {
				// The method ID is looked up on first use and then cached. "()J" means no
				// arguments and a Java long result, which maps to C# long.
				if (id_getEventCount == IntPtr.Zero)
					id_getEventCount = JNIEnv.GetMethodID (class_ref, "getEventCount", "()J");
				return JNIEnv.CallLongMethod (((global::Java.Lang.Object) this).Handle, id_getEventCount);
			}
		}

		static Delegate cb_getEvents;
#pragma warning disable 0169
		static Delegate GetGetEventsHandler ()
		{
			if (cb_getEvents == null)
				cb_getEvents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEvents);
			return cb_getEvents;
		}

		static IntPtr n_GetEvents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a fresh local JNI reference, which is what Java
			// receives as the return value.
			return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.ToLocalJniHandle (__this.Events);
		}
#pragma warning restore 0169

		IntPtr id_getEvents;
		public System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> Events {
			get {
				if (id_getEvents == IntPtr.Zero)
					id_getEvents = JNIEnv.GetMethodID (class_ref, "getEvents", "()Ljava/util/List;");
				// TransferLocalRef hands the local reference returned by CallObjectMethod to the
				// list wrapper, which becomes responsible for releasing it.
				return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getEvents), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addUniqueEvent_Lcom_telvilin_sdk_event_Event_;
#pragma warning disable 0169
		static Delegate GetAddUniqueEvent_Lcom_telvilin_sdk_event_Event_Handler ()
		{
			if (cb_addUniqueEvent_Lcom_telvilin_sdk_event_Event_ == null)
				cb_addUniqueEvent_Lcom_telvilin_sdk_event_Event_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_AddUniqueEvent_Lcom_telvilin_sdk_event_Event_);
			return cb_addUniqueEvent_Lcom_telvilin_sdk_event_Event_;
		}

		static bool n_AddUniqueEvent_Lcom_telvilin_sdk_event_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Event argument is wrapped without taking ownership, because the reference
			// belongs to the Java caller for the duration of the call.
			global::Com.Telvilin.Sdk.Event.Event p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Event> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddUniqueEvent (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_addUniqueEvent_Lcom_telvilin_sdk_event_Event_;
		public unsafe bool AddUniqueEvent (global::Com.Telvilin.Sdk.Event.Event p0)
		{
			if (id_addUniqueEvent_Lcom_telvilin_sdk_event_Event_ == IntPtr.Zero)
				id_addUniqueEvent_Lcom_telvilin_sdk_event_Event_ = JNIEnv.GetMethodID (class_ref, "addUniqueEvent", "(Lcom/telvilin/sdk/event/Event;)Z");
			// A one-slot argument array on the stack. A null event is sent as a null Java
			// reference (IntPtr.Zero) rather than being rejected here.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			bool __ret = JNIEnv.CallBooleanMethod(((global::Java.Lang.Object) this).Handle, id_addUniqueEvent_Lcom_telvilin_sdk_event_Event_, __args);
			return __ret;
		}

		static Delegate cb_getEvents_I;
#pragma warning disable 0169
		static Delegate GetGetEvents_IHandler ()
		{
			if (cb_getEvents_I == null)
				cb_getEvents_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetEvents_I);
			return cb_getEvents_I;
		}

		static IntPtr n_GetEvents_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same forwarding as n_GetEvents, with the Java int passed straight through as p0.
			return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.ToLocalJniHandle (__this.GetEvents (p0));
		}
#pragma warning restore 0169

		IntPtr id_getEvents_I;
		public unsafe System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> GetEvents (int p0)
		{
			// This overload of getEvents differs only by its "(I)" signature and has its own
			// cached ID, separate from id_getEvents.
			if (id_getEvents_I == IntPtr.Zero)
				id_getEvents_I = JNIEnv.GetMethodID (class_ref, "getEvents", "(I)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			// p0 is sent as a Java int with no range check on this side; GetEvents(5), for
			// example, passes 5 unchanged.
			__args [0] = new JValue (p0);
			return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.FromJniHandle (JNIEnv.CallObjectMethod(((global::Java.Lang.Object) this).Handle, id_getEvents_I, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_;
#pragma warning disable 0169
		static Delegate GetRemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_Handler ()
		{
			if (cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ == null)
				cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_);
			return cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_;
		}

		static void n_RemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The DbEvent argument is wrapped without taking ownership before being forwarded to
			// RemoveEvent.
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent p0 = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveEvent (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_;
		public unsafe void RemoveEvent (global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent p0)
		{
			if (id_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ == IntPtr.Zero)
				id_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ = JNIEnv.GetMethodID (class_ref, "removeEvent", "(Lcom/telvilin/sdk/event/persistence/sqllite/DbEvent;)V");
			JValue* __args = stackalloc JValue [1];
			// A null p0 becomes a null Java reference, and the call returns nothing.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_, __args);
		}

		static Delegate cb_removeEvents_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetRemoveEvents_Ljava_util_List_Handler ()
		{
			if (cb_removeEvents_Ljava_util_List_ == null)
				cb_removeEvents_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveEvents_Ljava_util_List_);
			return cb_removeEvents_Ljava_util_List_;
		}

		static void n_RemoveEvents_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming java.util.List is viewed as a managed IList without taking over the
			// caller's reference.
			System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> p0 = JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveEvents (p0);
		}
#pragma warning restore 0169

		IntPtr id_removeEvents_Ljava_util_List_;
		public unsafe void RemoveEvents (System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> p0)
		{
			if (id_removeEvents_Ljava_util_List_ == IntPtr.Zero)
				id_removeEvents_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "removeEvents", "(Ljava/util/List;)V");
			// The managed list is turned into a local JNI reference so it can be passed as the
			// java.util.List argument.
			IntPtr native_p0 = JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_removeEvents_Ljava_util_List_, __args);
			// Releases the local reference created above once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
