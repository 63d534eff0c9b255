/*
 * Wraps a Java class that receives checked-state changes from compound buttons and forwards them
 * to Java. Its string constants mirror Java static fields and hold button-type names and two state
 * labels. As in the other aspect wrappers, one static peer-members table keyed by the JNI class
 * name serves the class handle, the constructor and the single forwarding method. That method puts
 * the button handle and the boolean into a two-slot buffer and calls Java by name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Telvilin.Sdk.Event.Aspect {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackCompoundAspect']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/aspect/TrackCompoundAspect", DoNotGenerateAcw = true)]
	public sealed class TrackCompoundAspect : global::Com.Telvilin.Sdk.Event.BaseViewAspect {

		
		/// <summary>
		/// Each Register attribute ties a constant to the Java static field it names. Because these
		/// are const, callers get the value copied in at compile time, so a change on the Java side
		/// needs a rebuild of those callers as well as an edit here.
		/// </summary>
		[global::Android.Runtime.Register ("CHECKBOX")]
		public const string Checkbox = (string) "Checkbox";

		
		[global::Android.Runtime.Register ("COMPOUND_BUTTON_TYPE")]
		public const string CompoundButtonType = (string) "CompoundButtonType";

		
		/// <summary>
		/// This label and LabelUnchecked are the two state strings and follow the same compile-time
		/// copying rule.
		/// </summary>
		[global::Android.Runtime.Register ("LABEL_CHECKED")]
		public const string LabelChecked = (string) "compoundbutton.check";

		
		[global::Android.Runtime.Register ("LABEL_UNCHECKED")]
		public const string LabelUnchecked = (string) "compoundbutton.uncheck";

		
		[global::Android.Runtime.Register ("RADIO_BUTTON")]
		public const string RadioButton = (string) "Radio button";

		
		[global::Android.Runtime.Register ("SWITCH")]
		public const string Switch = (string) "Switch";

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

		internal TrackCompoundAspect(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		static readonly JniPeerMembers _members = new XAPeerMembers("com/telvilin/sdk/event/aspect/TrackCompoundAspect", typeof(TrackCompoundAspect));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackCompoundAspect']/constructor[@name='TrackCompoundAspect' and count(parameter)=0]"
		[Register(".ctor", "()V", "")]
		public unsafe TrackCompoundAspect() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// Skips Java allocation when the runtime has already attached a Java object to this
			// peer.
			if (Handle != IntPtr.Zero)
				return;
			{
				// Allocates for the real runtime type, takes over the local reference, then runs
				// the Java constructor.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
				SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event.aspect']/class[@name='TrackCompoundAspect']/method[@name='trackCheckedChanged' and count(parameter)=2 and parameter[1][@type='android.widget.CompoundButton'] and parameter[2][@type='boolean']]"
		[Register("trackCheckedChanged", "(Landroid/widget/CompoundButton;Z)V", "")]
		public unsafe void TrackCheckedChanged(global::Android.Widget.CompoundButton compoundButton, bool isChecked) {
			// The key is the method name plus its JNI signature: CompoundButton, then boolean (Z),
			// void return.
			const string __id = "trackCheckedChanged.(Landroid/widget/CompoundButton;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null button is sent to Java as a null reference.
			__args[0] = new JniArgumentValue((global::System.Object)compoundButton == null ? IntPtr.Zero : ((global::Java.Lang.Object)compoundButton).Handle);
			// Fills the Z slot of the signature, so the slot order must stay button first, flag
			// second.
			__args[1] = new JniArgumentValue(isChecked);
			_members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
		}

	}
}
