/*
 * Managed wrapper for the Java DbEvent class, which pairs a long id with an Event. The public
 * constructor creates the Java object through JNI. The Id and Event getters each make one JNI call
 * to read their values back, and nothing is stored on the managed side.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;


namespace Com.Telvilin.Sdk.Event.Persistence.Sqllite {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='DbEvent']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/persistence/sqllite/DbEvent", DoNotGenerateAcw=true)]
	public sealed class DbEvent : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base class_ref and resolves this class's Java class through _members.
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

		/// <summary>
		/// Wraps an existing Java DbEvent handle instead of creating a new Java object.
		/// </summary>
		internal DbEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/persistence/sqllite/DbEvent", typeof (DbEvent));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='DbEvent']/constructor[@name='DbEvent' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='com.telvilin.sdk.event.Event']]"
		[Register (".ctor", "(JLcom/telvilin/sdk/event/Event;)V", "")]
		public unsafe DbEvent (long id, global::Com.Telvilin.Sdk.Event.Event e) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no handle. If a handle is already attached at this point,
			// a Java object exists for this instance, and creating another would duplicate it.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (id);
			__args [1] = new JniArgumentValue ((e == null) ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
			// Creation is split into steps so that SetHandle registers this wrapper as the peer
			// before FinishCreateInstance runs the Java (long, Event) constructor. A null e is
			// passed as a null reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/telvilin/sdk/event/Event;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JLcom/telvilin/sdk/event/Event;)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='DbEvent']/method[@name='getEvent' and count(parameter)=0]"
		public unsafe global::Com.Telvilin.Sdk.Event.Event Event {
			[Register ("getEvent", "()Lcom/telvilin/sdk/event/Event;", "GetGetEventHandler")]
			get {
				const string __id = "getEvent.()Lcom/telvilin/sdk/event/Event;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The local reference returned by getEvent is handed over to the returned Event
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.Event> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.persistence.sqllite']/class[@name='DbEvent']/method[@name='getId' and count(parameter)=0]"
		public unsafe long Id {
			[Register ("getId", "()J", "GetGetIdHandler")]
			get {
				const string __id = "getId.()J";
				// "()J" yields a Java long, which is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
		}

	}
}
