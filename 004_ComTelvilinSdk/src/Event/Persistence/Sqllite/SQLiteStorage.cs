/*
 * Managed wrapper for the Java SQLiteStorage class, a concrete IEventsStorage. Instance calls the
 * Java static getInstance and returns the object as IEventsStorage. Each instance member marshals
 * its arguments, calls the Java method through _members, and wraps the result, converting
 * java.util.List values to and from IList<DbEvent>. For each of the six storage operations, a
 * static n_ callback and a cached handler delegate let Java reach a managed override. A C#
 * subclass can therefore replace any of them while its base calls still reach the Java code.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;


namespace Com.Telvilin.Sdk.Event.Persistence.Sqllite {

	/// <java-name>com/telvilin/sdk/event/persistence/sqllite/SQLiteStorage</java-name>
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/persistence/sqllite/SQLiteStorage", DoNotGenerateAcw=true)]
	public class SQLiteStorage : global::Java.Lang.Object, global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage {
		/// <summary>
		/// Resolves this class's Java class through _members; "new" hides the base class_ref.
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

		/// <summary>
		/// The InvokeVirtual calls compare this against the runtime type. When the object is
		/// exactly SQLiteStorage, they call the Java method virtually. When it is a managed
		/// subclass, they call SQLiteStorage's Java implementation directly, so an override that
		/// calls base does not re-enter itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor takes an existing Java reference; a ready object is obtained
		/// through Instance.
		/// </summary>
		protected SQLiteStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/persistence/sqllite/SQLiteStorage", typeof (SQLiteStorage));

	/// <summary>
	/// Static cache for the getEventCount callback delegate. It is named by the Register attribute
	/// on EventCount and created on first request.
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
		/// Java calls into this when getEventCount is invoked on an object backed by a managed
		/// subclass; the result comes from that subclass's EventCount.
		/// </summary>
		static long n_GetEventCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.EventCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='SQLiteStorage']/method[@name='getEventCount' and count(parameter)=0]"
		public virtual unsafe long EventCount {
			[Register ("getEventCount", "()J", "GetGetEventCountHandler")]
			get {
				const string __id = "getEventCount.()J";
				// The Java long result is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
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
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a new local JNI reference to a java.util.List from the managed list, which
			// Java receives as the return value.
			return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.ToLocalJniHandle (__this.Events);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='SQLiteStorage']/method[@name='getEvents' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> Events {
			[Register ("getEvents", "()Ljava/util/List;", "GetGetEventsHandler")]
			get {
				const string __id = "getEvents.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The list wrapper takes over the local reference, so the caller does not release
				// it.
				return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='SQLiteStorage']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage Instance {
			[Register ("getInstance", "()Lcom/telvilin/sdk/event/persistence/IEventsStorage;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/telvilin/sdk/event/persistence/IEventsStorage;";
				// The call is static and has no target object. The returned handle is wrapped as
				// IEventsStorage with TransferLocalRef, and GetObject chooses which managed type
				// wraps it.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.IEventsStorage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

		static bool n_AddUniqueEvent_Lcom_telvilin_sdk_event_Event_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Event from Java is wrapped without ownership, and the boolean from the managed
			// AddUniqueEvent is returned to Java.
			global::Com.Telvilin.Sdk.Event.Event e = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Event> (native_e, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.AddUniqueEvent (e);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='SQLiteStorage']/method[@name='addUniqueEvent' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.Event']]"
		[Register ("addUniqueEvent", "(Lcom/telvilin/sdk/event/Event;)Z", "GetAddUniqueEvent_Lcom_telvilin_sdk_event_Event_Handler")]
		public virtual unsafe bool AddUniqueEvent (global::Com.Telvilin.Sdk.Event.Event e)
		{
			const string __id = "addUniqueEvent.(Lcom/telvilin/sdk/event/Event;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null e is sent as a null Java reference; the Java boolean result is passed back
			// unchanged.
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

	static Delegate cb_getEvents_I;
#pragma warning disable 0169
		static Delegate GetGetEvents_IHandler ()
		{
			if (cb_getEvents_I == null)
				cb_getEvents_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetEvents_I);
			return cb_getEvents_I;
		}

		static IntPtr n_GetEvents_I (IntPtr jnienv, IntPtr native__this, int itemLimit)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// itemLimit arrives as a Java int and is forwarded unchanged to the managed GetEvents.
			return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.ToLocalJniHandle (__this.GetEvents (itemLimit));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='SQLiteStorage']/method[@name='getEvents' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getEvents", "(I)Ljava/util/List;", "GetGetEvents_IHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> GetEvents (int itemLimit)
		{
			const string __id = "getEvents.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// itemLimit is sent with no check on this side; GetEvents(10), for example, passes 10
			// to the Java getEvents(int).
			__args [0] = new JniArgumentValue (itemLimit);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// This overload's "(I)Ljava/util/List;" id keeps it apart from the parameterless
			// getEvents. The list wrapper takes the local reference.
			return JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	static Delegate cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_;
#pragma warning disable 0169
		static Delegate GetRemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_Handler ()
		{
			if (cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ == null)
				cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_);
			return cb_removeEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_;
		}

		static void n_RemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The DbEvent is wrapped without ownership, and nothing is returned to Java.
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent e = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> (native_e, JniHandleOwnership.DoNotTransfer);
			__this.RemoveEvent (e);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='SQLiteStorage']/method[@name='removeEvent' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.persistence.sqllite.DbEvent']]"
		[Register ("removeEvent", "(Lcom/telvilin/sdk/event/persistence/sqllite/DbEvent;)V", "GetRemoveEvent_Lcom_telvilin_sdk_event_persistence_sqllite_DbEvent_Handler")]
		public virtual unsafe void RemoveEvent (global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent e)
		{
			const string __id = "removeEvent.(Lcom/telvilin/sdk/event/persistence/sqllite/DbEvent;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null e becomes a null Java reference.
			__args [0] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	static Delegate cb_removeEvents_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetRemoveEvents_Ljava_util_List_Handler ()
		{
			if (cb_removeEvents_Ljava_util_List_ == null)
				cb_removeEvents_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveEvents_Ljava_util_List_);
			return cb_removeEvents_Ljava_util_List_;
		}

		static void n_RemoveEvents_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_events)
		{
			global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.SQLiteStorage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The java.util.List from Java is viewed as an IList without taking over the caller's
			// reference.
			System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> events = JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.FromJniHandle (native_events, JniHandleOwnership.DoNotTransfer);
			__this.RemoveEvents (events);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='SQLiteStorage']/method[@name='removeEvents' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.telvilin.sdk.event.persistence.sqllite.DbEvent&gt;']]"
		[Register ("removeEvents", "(Ljava/util/List;)V", "GetRemoveEvents_Ljava_util_List_Handler")]
		public virtual unsafe void RemoveEvents (global::System.Collections.Generic.IList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent> events)
		{
			const string __id = "removeEvents.(Ljava/util/List;)V";
			// The local reference is created before the try block, so the finally clause has a
			// reference to release.
			IntPtr native_events = JavaList<global::Com.Telvilin.Sdk.Event.Persistence.Sqllite.DbEvent>.ToLocalJniHandle (events);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_events);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs whether or not the Java call throws, so the local reference from
				// ToLocalJniHandle is always released.
				JNIEnv.DeleteLocalRef (native_events);
			}
		}

	}
}
