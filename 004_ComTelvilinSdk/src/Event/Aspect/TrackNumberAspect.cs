/*
 * Wraps a Java class that receives number-picker value changes and forwards them to Java with the
 * picker and the old and new values. The nested NumberParams type holds the key names from a Java
 * nested interface. NumberParamsConsts is an obsolete alias registered under the same Java name.
 * One static peer-members table keyed by the JNI class name serves the class handle, the
 * constructor and the forwarding method, which fills a three-slot buffer in signature order.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Telvilin.Sdk.Event.Aspect {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackNumberAspect']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackNumberAspect", DoNotGenerateAcw = true)]
	public sealed class TrackNumberAspect : global::Com.Telvilin.Sdk.Event.BaseViewAspect {

		
		/// <summary>
		/// Mirrors the Java LABEL field and is copied into callers at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("LABEL")]
		public const string Label = (string) "numberpicker.select";

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackNumberAspect']/interface[@name='NumberParams']"
		[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackNumberAspect$NumberParams", DoNotGenerateAcw=true)]
		public abstract class NumberParams : global::Java.Lang.Object {
			
			
			/// <summary>
			/// NumberParams only holds these two key names. It is abstract with an internal
			/// constructor, so it is never instantiated outside this assembly.
			/// </summary>
			[global::Android.Runtime.Register ("NEW_VALUE")]
			public const string NewValue = (string) "newValue";

			
			[global::Android.Runtime.Register ("OLD_VALUE")]
			public const string OldValue = (string) "oldValue";

			internal NumberParams ()
			{
			}
		}

		/// <summary>
		/// Keeps older references to NumberParamsConsts compiling. It adds nothing to NumberParams,
		/// and its private constructor blocks subclassing.
		/// </summary>
		[global::System.Obsolete ("Use the 'NumberParams' type. This type will be removed in a future release.")]
		[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackNumberAspect$NumberParams", DoNotGenerateAcw=true)]
		public abstract class NumberParamsConsts : global::Com.Telvilin.Sdk.Event.Aspect.TrackNumberAspect.NumberParams {
			private NumberParamsConsts ()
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

		internal TrackNumberAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/aspect/TrackNumberAspect", typeof (TrackNumberAspect));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackNumberAspect']/constructor[@name='TrackNumberAspect' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackNumberAspect () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java allocation when the runtime already wraps an existing Java object.
			if (Handle != IntPtr.Zero)
				return;
				{
				  // Allocates for the real runtime type, takes over the local reference, then runs
				  // the Java constructor.
				  JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				  SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				  _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackNumberAspect']/method[@name='trackValueChange' and count(parameter)=3 and parameter[1][@type='android.widget.NumberPicker'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("trackValueChange", "(Landroid/widget/NumberPicker;II)V", "")]
		public unsafe void TrackValueChange (global::Android.Widget.NumberPicker numberPicker, int oldValue, int newValue)
		{
			// The slot order follows the signature (NumberPicker, int, int): the old value comes
			// before the new one. Swapping lines would swap them on the Java side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null picker becomes a Java null reference.
			__args [0] = new JniArgumentValue ((global::System.Object) numberPicker == null ? IntPtr.Zero : ((global::Java.Lang.Object) numberPicker).Handle);
			__args [1] = new JniArgumentValue (oldValue);
			__args [2] = new JniArgumentValue (newValue);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("trackValueChange.(Landroid/widget/NumberPicker;II)V", this, __args);
		}

	}
}
