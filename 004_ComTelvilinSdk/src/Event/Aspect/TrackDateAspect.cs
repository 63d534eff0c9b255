/*
 * Wraps a Java class that receives date-picker events and forwards two kinds of call, a date
 * change and a date set, each with the picker and its year, month and day. The nested DateParams
 * type holds key names copied from a Java nested interface. DateParamsConsts is an obsolete alias
 * registered under the same Java name. One static peer-members table keyed by the JNI class name
 * serves the class handle, the constructor and both forwarding methods. Each method fills a
 * four-slot argument buffer in the order of the JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Telvilin.Sdk.Event.Aspect {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackDateAspect']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackDateAspect", DoNotGenerateAcw = true)]
	public sealed class TrackDateAspect : global::Com.Telvilin.Sdk.Event.BaseViewAspect {

		
		/// <summary>
		/// Mirrors the Java LABEL field; as a const it is copied into callers when they compile.
		/// </summary>
		[global::Android.Runtime.Register ("LABEL")]
		public const string Label = (string) "datepicker.select";

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackDateAspect']/interface[@name='DateParams']"
		[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackDateAspect$DateParams", DoNotGenerateAcw=true)]
		public abstract class DateParams : global::Java.Lang.Object {
			
			
			/// <summary>
			/// DateParams is abstract and its constructor is internal, so no instance is made
			/// outside this assembly. It only carries these key-name constants, one for each date
			/// part.
			/// </summary>
			[global::Android.Runtime.Register ("DAY")]
			public const string Day = (string) "day";

			
			[global::Android.Runtime.Register ("MONTH")]
			public const string Month = (string) "month";

			
			[global::Android.Runtime.Register ("YEAR")]
			public const string Year = (string) "year";

			/// <summary>
			/// Keeps code outside this assembly from subclassing DateParams.
			/// </summary>
			internal DateParams ()
			{
			}
		}

		/// <summary>
		/// Lets older code that names DateParamsConsts keep compiling. It adds no members to
		/// DateParams, and its private constructor blocks any further subclass.
		/// </summary>
		[global::System.Obsolete ("Use the 'DateParams' type. This type will be removed in a future release.")]
		[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackDateAspect$DateParams", DoNotGenerateAcw=true)]
		public abstract class DateParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackDateAspect.DateParams {
			private DateParamsConsts ()
			{
			}
		}

		internal static IntPtr class_ref {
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

		internal TrackDateAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackDateAspect", typeof (TrackDateAspect));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackDateAspect']/constructor[@name='TrackDateAspect' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackDateAspect () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java allocation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;
				{
				  // Allocates for the real runtime type, takes over the local reference, then runs
				  // the Java no-argument constructor.
				  JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				  SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				  _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackDateAspect']/method[@name='trackDateChanged' and count(parameter)=4 and parameter[1][@type='android.widget.DatePicker'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("trackDateChanged", "(Landroid/widget/DatePicker;III)V", "")]
		public unsafe void TrackDateChanged (global::Android.Widget.DatePicker datePicker, int year, int monthOfYear, int dayOfMonth)
		{
			// The slots must follow the signature order: picker, then year, monthOfYear and
			// dayOfMonth as the three JNI ints (III).
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null picker is sent to Java as a null reference.
			__args [0] = new JniArgumentValue ((global::System.Object) datePicker == null ? IntPtr.Zero : ((global::Java.Lang.Object) datePicker).Handle);
			__args [1] = new JniArgumentValue (year);
			__args [2] = new JniArgumentValue (monthOfYear);
			__args [3] = new JniArgumentValue (dayOfMonth);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("trackDateChanged.(Landroid/widget/DatePicker;III)V", this, __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackDateAspect']/method[@name='trackDateSet' and count(parameter)=4 and parameter[1][@type='android.widget.DatePicker'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("trackDateSet", "(Landroid/widget/DatePicker;III)V", "")]
		public unsafe void TrackDateSet (global::Android.Widget.DatePicker datePicker, int year, int monthOfYear, int dayOfMonth)
		{
			// Marshals the arguments exactly as TrackDateChanged does and only targets a different
			// Java method. The two must keep the same argument order, or values would land in the
			// wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((global::System.Object) datePicker == null ? IntPtr.Zero : ((global::Java.Lang.Object) datePicker).Handle);
			__args [1] = new JniArgumentValue (year);
			__args [2] = new JniArgumentValue (monthOfYear);
			__args [3] = new JniArgumentValue (dayOfMonth);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("trackDateSet.(Landroid/widget/DatePicker;III)V", this, __args);
		}

	}
}
