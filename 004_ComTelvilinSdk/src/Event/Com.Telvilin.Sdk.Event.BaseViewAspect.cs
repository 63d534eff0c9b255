/*
 * Lets .NET code subclass a Java abstract class through JNI and receive its UI interaction
 * callbacks for item binding, click or touch, compound buttons, date, number and time pickers,
 * radio groups, rating bars, seek bars and spinners. Each callback has three parts: a cached
 * delegate getter named in its Register attribute, a static n_ trampoline that turns raw JNI
 * handles into managed objects and calls the virtual method, and the virtual method, whose base
 * body calls the Java implementation. The nested TrackMode wraps a Java enum, and SetTrackMode
 * passes one of its constants to a static Java method. Every field and method lookup goes through
 * the static _members tables keyed by Java class name. BaseViewAspectInvoker is a concrete
 * subclass that can wrap an existing Java handle even though BaseViewAspect itself is abstract.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Event {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect']"
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/BaseViewAspect", DoNotGenerateAcw=true)]
	public abstract class BaseViewAspect : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect.TrackMode']"
		[global::Android.Runtime.Register ("com/telvilin/sdk/event/BaseViewAspect$TrackMode", DoNotGenerateAcw=true)]
		public sealed class TrackMode : global::Java.Lang.Enum {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect.TrackMode']/field[@name='DISABLED']"
			[Register ("DISABLED")]
			public static global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode Disabled {
				get {
					// Each read fetches the static Java field again and wraps the returned local
					// reference. TransferLocalRef hands that reference to the wrapper, which then
					// owns its release. The key is the field name followed by its JNI type
					// descriptor, after a dot.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode> (_members.StaticFields.GetObjectValue ("DISABLED.Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect.TrackMode']/field[@name='EAGER']"
			[Register ("EAGER")]
			public static global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode Eager {
				get {
					// The key must match the Java field name and descriptor exactly; a mismatch is
					// only detected at run time, when the JNI lookup fails, not at compile time.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode> (_members.StaticFields.GetObjectValue ("EAGER.Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect.TrackMode']/field[@name='FINE']"
			[Register ("FINE")]
			public static global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode Fine {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode> (_members.StaticFields.GetObjectValue ("FINE.Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect.TrackMode']/field[@name='PLAIN']"
			[Register ("PLAIN")]
			public static global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode Plain {
				get {
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode> (_members.StaticFields.GetObjectValue ("PLAIN.Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw JNI class handle of the nested enum. It belongs to the member table, so callers
			/// must not delete it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for the nested Java enum, keyed by its binary name, in which '$'
			/// separates the nested class from its outer class. Every static field and method
			/// lookup in TrackMode resolves through it and reuses the IDs it caches.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/BaseViewAspect$TrackMode", typeof (TrackMode));

			/// <summary>
			/// Returning the nested table makes the base Java.Lang.Object resolve members against
			/// the enum class rather than the outer class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType give the boundary the runtime compares against when
			/// it chooses between a virtual and a non-virtual Java call for subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only wraps an existing Java reference. Because it is internal, managed code cannot
			/// create new constants; instances come from the static properties, ValueOf or Values.
			/// </summary>
			internal TrackMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect.TrackMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;", "")]
			public static new unsafe global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode ValueOf (string name)
			{
				// The managed name becomes a Java string local reference, which is released in the
				// finally block even when valueOf throws. Java's enum valueOf throws for a name
				// that matches no constant.
				IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
				try {
					// A single JNI argument slot on the stack; it lives only for this call frame.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;", __args);
					// The returned local reference is handed to the wrapper, as in the field
					// getters.
					return global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The argument string is needed only during the call. Releasing it here keeps
					// the JNI local reference table from growing when ValueOf is called repeatedly
					// from the same native frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect.TrackMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;", "")]
			public static new unsafe global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode[] Values ()
			{
				// Calls the static values() method, then copies the returned Java array into a
				// managed TrackMode array and takes ownership of the array reference. Java returns
				// the constants in declaration order.
				return (global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode));
			}

		}

		/// <summary>
		/// Raw JNI class handle for the outer class, owned by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for the outer Java class. The constructor, all ten callbacks and
		/// SetTrackMode look up their method IDs here by the name-plus-signature keys.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/telvilin/sdk/event/BaseViewAspect", typeof (BaseViewAspect));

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
		/// Wraps a Java object that already exists. It is protected so that subclasses and the
		/// invoker can chain to it.
		/// </summary>
		protected BaseViewAspect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect']/constructor[@name='BaseViewAspect' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BaseViewAspect () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle at this point means this managed instance is already tied to a Java
			// object. Creating another here would pair one managed instance with two Java objects.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type, not BaseViewAspect, means a managed subclass gets its own
			// Java class instantiated, and that class is what lets Java reach the subclass's
			// overrides. "()V" is the signature of the no-argument constructor.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle is set before the Java constructor runs, so any callback made during
			// construction can find this managed instance.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object that StartCreateInstance allocated.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached native callback delegate; it stays null until the runtime first asks for it.
		/// </summary>
		static Delegate cb_onBindViewHolderInteracted_Landroid_view_View_I;
		/// <summary>
		/// The third Register argument on OnBindViewHolderInteracted names this getter. The runtime
		/// calls it when it registers native methods for a subclass that overrides the callback.
		/// </summary>
		static Delegate GetOnBindViewHolderInteracted_Landroid_view_View_IHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the trampoline so that a managed exception
			// does not pass unhandled across the JNI boundary.
			if (cb_onBindViewHolderInteracted_Landroid_view_View_I == null)
				cb_onBindViewHolderInteracted_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBindViewHolderInteracted_Landroid_view_View_I);
			return cb_onBindViewHolderInteracted_Landroid_view_View_I;
		}

		/// <summary>
		/// JNI passes the environment first, then the receiver, then the Java arguments in
		/// signature order.
		/// </summary>
		static void n_OnBindViewHolderInteracted_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_itemView, int position)
		{
			// DoNotTransfer is used because these references belong to the calling Java frame, so
			// the wrappers must not delete them.
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View itemView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_itemView, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a subclass override receives the event.
			__this.OnBindViewHolderInteracted (itemView, position);
		}

		[Register ("onBindViewHolderInteracted", "(Landroid/view/View;I)V", "GetOnBindViewHolderInteracted_Landroid_view_View_IHandler")]
		protected virtual unsafe void OnBindViewHolderInteracted (global::Android.Views.View itemView, int position)
		{
			// The name-plus-signature string is the key under which _members caches the Java
			// method ID.
			const string __id = "onBindViewHolderInteracted.(Landroid/view/View;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed view is passed as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue (itemView == null ? IntPtr.Zero : ((global::Java.Lang.Object) itemView).Handle);
			__args [1] = new JniArgumentValue (position);
			// When this is a managed subclass, the call into Java is non-virtual. A base call from
			// an override therefore runs the Java body instead of coming back into the override
			// and recursing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_;
		static Delegate GetOnClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_Handler ()
		{
			if (cb_onClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_ == null)
				cb_onClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_);
			return cb_onClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_;
		}

		static void n_OnClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_label)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; a null Java reference gives a null
			// label.
			string label = global::Android.Runtime.JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			__this.OnClickOrTouchInteracted (view, label);
		}

		[Register ("onClickOrTouchInteracted", "(Landroid/view/View;Ljava/lang/String;)V", "GetOnClickOrTouchInteracted_Landroid_view_View_Ljava_lang_String_Handler")]
		protected virtual unsafe void OnClickOrTouchInteracted (global::Android.Views.View view, string label)
		{
			const string __id = "onClickOrTouchInteracted.(Landroid/view/View;Ljava/lang/String;)V";
			// The label becomes a Java string local reference for the duration of the call.
			IntPtr native_label = JNIEnv.NewString (label);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue (native_label);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Released even if the Java method throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_label);
			}
		}

		static Delegate cb_onCompoundInteracted_Landroid_widget_CompoundButton_Z;
		static Delegate GetOnCompoundInteracted_Landroid_widget_CompoundButton_ZHandler ()
		{
			if (cb_onCompoundInteracted_Landroid_widget_CompoundButton_Z == null)
				cb_onCompoundInteracted_Landroid_widget_CompoundButton_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnCompoundInteracted_Landroid_widget_CompoundButton_Z);
			return cb_onCompoundInteracted_Landroid_widget_CompoundButton_Z;
		}

		/// <summary>
		/// Z in the signature is a Java boolean, received here as bool.
		/// </summary>
		static void n_OnCompoundInteracted_Landroid_widget_CompoundButton_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_compoundButton, bool isChecked)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.CompoundButton compoundButton = global::Java.Lang.Object.GetObject<global::Android.Widget.CompoundButton> (native_compoundButton, JniHandleOwnership.DoNotTransfer);
			__this.OnCompoundInteracted (compoundButton, isChecked);
		}

		[Register ("onCompoundInteracted", "(Landroid/widget/CompoundButton;Z)V", "GetOnCompoundInteracted_Landroid_widget_CompoundButton_ZHandler")]
		protected virtual unsafe void OnCompoundInteracted (global::Android.Widget.CompoundButton compoundButton, bool isChecked)
		{
			const string __id = "onCompoundInteracted.(Landroid/widget/CompoundButton;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (compoundButton == null ? IntPtr.Zero : ((global::Java.Lang.Object) compoundButton).Handle);
			__args [1] = new JniArgumentValue (isChecked);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onDatePickerInteracted_Landroid_widget_DatePicker_III;
		static Delegate GetOnDatePickerInteracted_Landroid_widget_DatePicker_IIIHandler ()
		{
			if (cb_onDatePickerInteracted_Landroid_widget_DatePicker_III == null)
				cb_onDatePickerInteracted_Landroid_widget_DatePicker_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnDatePickerInteracted_Landroid_widget_DatePicker_III);
			return cb_onDatePickerInteracted_Landroid_widget_DatePicker_III;
		}

		/// <summary>
		/// Year, month and day are forwarded as raw ints with no conversion, so the caller's
		/// numbering convention reaches the override unchanged.
		/// </summary>
		static void n_OnDatePickerInteracted_Landroid_widget_DatePicker_III (IntPtr jnienv, IntPtr native__this, IntPtr native_datePicker, int year, int month, int day)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.DatePicker datePicker = global::Java.Lang.Object.GetObject<global::Android.Widget.DatePicker> (native_datePicker, JniHandleOwnership.DoNotTransfer);
			__this.OnDatePickerInteracted (datePicker, year, month, day);
		}

		[Register ("onDatePickerInteracted", "(Landroid/widget/DatePicker;III)V", "GetOnDatePickerInteracted_Landroid_widget_DatePicker_IIIHandler")]
		protected virtual unsafe void OnDatePickerInteracted (global::Android.Widget.DatePicker datePicker, int year, int month, int day)
		{
			const string __id = "onDatePickerInteracted.(Landroid/widget/DatePicker;III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (datePicker == null ? IntPtr.Zero : ((global::Java.Lang.Object) datePicker).Handle);
			__args [1] = new JniArgumentValue (year);
			__args [2] = new JniArgumentValue (month);
			__args [3] = new JniArgumentValue (day);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onNumberPickerInteracted_Landroid_widget_NumberPicker_II;
		static Delegate GetOnNumberPickerInteracted_Landroid_widget_NumberPicker_IIHandler ()
		{
			if (cb_onNumberPickerInteracted_Landroid_widget_NumberPicker_II == null)
				cb_onNumberPickerInteracted_Landroid_widget_NumberPicker_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnNumberPickerInteracted_Landroid_widget_NumberPicker_II);
			return cb_onNumberPickerInteracted_Landroid_widget_NumberPicker_II;
		}

		/// <summary>
		/// In this signature newValue comes before oldValue, which is the reverse of Android's
		/// NumberPicker.OnValueChangeListener order. Overrides must keep this order, or the two
		/// values are silently swapped.
		/// </summary>
		static void n_OnNumberPickerInteracted_Landroid_widget_NumberPicker_II (IntPtr jnienv, IntPtr native__this, IntPtr native_numberPicker, int newValue, int oldValue)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.NumberPicker numberPicker = global::Java.Lang.Object.GetObject<global::Android.Widget.NumberPicker> (native_numberPicker, JniHandleOwnership.DoNotTransfer);
			__this.OnNumberPickerInteracted (numberPicker, newValue, oldValue);
		}

		[Register ("onNumberPickerInteracted", "(Landroid/widget/NumberPicker;II)V", "GetOnNumberPickerInteracted_Landroid_widget_NumberPicker_IIHandler")]
		protected virtual unsafe void OnNumberPickerInteracted (global::Android.Widget.NumberPicker numberPicker, int newValue, int oldValue)
		{
			const string __id = "onNumberPickerInteracted.(Landroid/widget/NumberPicker;II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (numberPicker == null ? IntPtr.Zero : ((global::Java.Lang.Object) numberPicker).Handle);
			__args [1] = new JniArgumentValue (newValue);
			__args [2] = new JniArgumentValue (oldValue);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onRadioGroupInteracted_Landroid_widget_RadioGroup_I;
		static Delegate GetOnRadioGroupInteracted_Landroid_widget_RadioGroup_IHandler ()
		{
			if (cb_onRadioGroupInteracted_Landroid_widget_RadioGroup_I == null)
				cb_onRadioGroupInteracted_Landroid_widget_RadioGroup_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnRadioGroupInteracted_Landroid_widget_RadioGroup_I);
			return cb_onRadioGroupInteracted_Landroid_widget_RadioGroup_I;
		}

		static void n_OnRadioGroupInteracted_Landroid_widget_RadioGroup_I (IntPtr jnienv, IntPtr native__this, IntPtr native_radioGroup, int checkedId)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.RadioGroup radioGroup = global::Java.Lang.Object.GetObject<global::Android.Widget.RadioGroup> (native_radioGroup, JniHandleOwnership.DoNotTransfer);
			__this.OnRadioGroupInteracted (radioGroup, checkedId);
		}

		[Register ("onRadioGroupInteracted", "(Landroid/widget/RadioGroup;I)V", "GetOnRadioGroupInteracted_Landroid_widget_RadioGroup_IHandler")]
		protected virtual unsafe void OnRadioGroupInteracted (global::Android.Widget.RadioGroup radioGroup, int checkedId)
		{
			const string __id = "onRadioGroupInteracted.(Landroid/widget/RadioGroup;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (radioGroup == null ? IntPtr.Zero : ((global::Java.Lang.Object) radioGroup).Handle);
			__args [1] = new JniArgumentValue (checkedId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onRatingBarInteracted_Landroid_widget_RatingBar_FZ;
		static Delegate GetOnRatingBarInteracted_Landroid_widget_RatingBar_FZHandler ()
		{
			if (cb_onRatingBarInteracted_Landroid_widget_RatingBar_FZ == null)
				cb_onRatingBarInteracted_Landroid_widget_RatingBar_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, bool>) n_OnRatingBarInteracted_Landroid_widget_RatingBar_FZ);
			return cb_onRatingBarInteracted_Landroid_widget_RatingBar_FZ;
		}

		/// <summary>
		/// F in the signature is a Java float, so the rating arrives as a float, not an int.
		/// </summary>
		static void n_OnRatingBarInteracted_Landroid_widget_RatingBar_FZ (IntPtr jnienv, IntPtr native__this, IntPtr native_ratingBar, float progress, bool fromUser)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.RatingBar ratingBar = global::Java.Lang.Object.GetObject<global::Android.Widget.RatingBar> (native_ratingBar, JniHandleOwnership.DoNotTransfer);
			__this.OnRatingBarInteracted (ratingBar, progress, fromUser);
		}

		[Register ("onRatingBarInteracted", "(Landroid/widget/RatingBar;FZ)V", "GetOnRatingBarInteracted_Landroid_widget_RatingBar_FZHandler")]
		protected virtual unsafe void OnRatingBarInteracted (global::Android.Widget.RatingBar ratingBar, float progress, bool fromUser)
		{
			const string __id = "onRatingBarInteracted.(Landroid/widget/RatingBar;FZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (ratingBar == null ? IntPtr.Zero : ((global::Java.Lang.Object) ratingBar).Handle);
			__args [1] = new JniArgumentValue (progress);
			__args [2] = new JniArgumentValue (fromUser);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onSeekBarInteracted_Landroid_widget_SeekBar_IZ;
		static Delegate GetOnSeekBarInteracted_Landroid_widget_SeekBar_IZHandler ()
		{
			if (cb_onSeekBarInteracted_Landroid_widget_SeekBar_IZ == null)
				cb_onSeekBarInteracted_Landroid_widget_SeekBar_IZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, bool>) n_OnSeekBarInteracted_Landroid_widget_SeekBar_IZ);
			return cb_onSeekBarInteracted_Landroid_widget_SeekBar_IZ;
		}

		static void n_OnSeekBarInteracted_Landroid_widget_SeekBar_IZ (IntPtr jnienv, IntPtr native__this, IntPtr native_seekBar, int progress, bool fromUser)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.SeekBar seekBar = global::Java.Lang.Object.GetObject<global::Android.Widget.SeekBar> (native_seekBar, JniHandleOwnership.DoNotTransfer);
			__this.OnSeekBarInteracted (seekBar, progress, fromUser);
		}

		[Register ("onSeekBarInteracted", "(Landroid/widget/SeekBar;IZ)V", "GetOnSeekBarInteracted_Landroid_widget_SeekBar_IZHandler")]
		protected virtual unsafe void OnSeekBarInteracted (global::Android.Widget.SeekBar seekBar, int progress, bool fromUser)
		{
			const string __id = "onSeekBarInteracted.(Landroid/widget/SeekBar;IZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (seekBar == null ? IntPtr.Zero : ((global::Java.Lang.Object) seekBar).Handle);
			__args [1] = new JniArgumentValue (progress);
			__args [2] = new JniArgumentValue (fromUser);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		static Delegate GetOnSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJHandler ()
		{
			if (cb_onSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJ == null)
				cb_onSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, long>) n_OnSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJ);
			return cb_onSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJ;
		}

		/// <summary>
		/// Two object arguments precede position, and J marks a Java long, so id is 64-bit.
		/// </summary>
		static void n_OnSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJ (IntPtr jnienv, IntPtr native__this, IntPtr native_adapterView, IntPtr native_view, int position, long id)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.AdapterView adapterView = global::Java.Lang.Object.GetObject<global::Android.Widget.AdapterView> (native_adapterView, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnSpinnerInteracted (adapterView, view, position, id);
		}

		[Register ("onSpinnerInteracted", "(Landroid/widget/AdapterView;Landroid/view/View;IJ)V", "GetOnSpinnerInteracted_Landroid_widget_AdapterView_Landroid_view_View_IJHandler")]
		protected virtual unsafe void OnSpinnerInteracted (global::Android.Widget.AdapterView adapterView, global::Android.Views.View view, int position, long id)
		{
			const string __id = "onSpinnerInteracted.(Landroid/widget/AdapterView;Landroid/view/View;IJ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (adapterView == null ? IntPtr.Zero : ((global::Java.Lang.Object) adapterView).Handle);
			__args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [2] = new JniArgumentValue (position);
			// The 64-bit id is passed as a jlong, so it is not truncated.
			__args [3] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_onTimePickerInteracted_Landroid_widget_TimePicker_II;
		static Delegate GetOnTimePickerInteracted_Landroid_widget_TimePicker_IIHandler ()
		{
			if (cb_onTimePickerInteracted_Landroid_widget_TimePicker_II == null)
				cb_onTimePickerInteracted_Landroid_widget_TimePicker_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnTimePickerInteracted_Landroid_widget_TimePicker_II);
			return cb_onTimePickerInteracted_Landroid_widget_TimePicker_II;
		}

		static void n_OnTimePickerInteracted_Landroid_widget_TimePicker_II (IntPtr jnienv, IntPtr native__this, IntPtr native_timePicker, int hour, int minute)
		{
			global::Com.Telvilin.Sdk.Event.BaseViewAspect __this = global::Java.Lang.Object.GetObject<global::Com.Telvilin.Sdk.Event.BaseViewAspect> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.TimePicker timePicker = global::Java.Lang.Object.GetObject<global::Android.Widget.TimePicker> (native_timePicker, JniHandleOwnership.DoNotTransfer);
			__this.OnTimePickerInteracted (timePicker, hour, minute);
		}

		[Register ("onTimePickerInteracted", "(Landroid/widget/TimePicker;II)V", "GetOnTimePickerInteracted_Landroid_widget_TimePicker_IIHandler")]
		protected virtual unsafe void OnTimePickerInteracted (global::Android.Widget.TimePicker timePicker, int hour, int minute)
		{
			const string __id = "onTimePickerInteracted.(Landroid/widget/TimePicker;II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (timePicker == null ? IntPtr.Zero : ((global::Java.Lang.Object) timePicker).Handle);
			__args [1] = new JniArgumentValue (hour);
			__args [2] = new JniArgumentValue (minute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telvilin.sdk.event']/class[@name='BaseViewAspect']/method[@name='setTrackMode' and count(parameter)=1 and parameter[1][@type='com.telvilin.sdk.event.BaseViewAspect.TrackMode']]"
		[Register ("setTrackMode", "(Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;)V", "")]
		public static unsafe void SetTrackMode (global::Com.Telvilin.Sdk.Event.BaseViewAspect.TrackMode trackMode)
		{
			// A static Java method, so there is no receiver object. It acts at class level, not
			// per instance.
			const string __id = "setTrackMode.(Lcom/telvilin/sdk/event/BaseViewAspect$TrackMode;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null mode is passed as a zero handle; what Java does with null is decided on the
			// Java side.
			__args [0] = new JniArgumentValue (trackMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) trackMode).Handle);
			// StaticMethods calls through the class reference held by _members.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
	}

	/// <summary>
	/// Registered under the same Java class name. DoNotGenerateAcw means no new Java class is
	/// produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/telvilin/sdk/event/BaseViewAspect", DoNotGenerateAcw=true)]
	internal class BaseViewAspectInvoker : BaseViewAspect {

		/// <summary>
		/// Used to wrap a Java object whose managed type would otherwise be the abstract
		/// BaseViewAspect.
		/// </summary>
		public BaseViewAspectInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// This type's own table is keyed to the same Java class but records the invoker as its
		/// managed type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/telvilin/sdk/event/BaseViewAspect", typeof (BaseViewAspectInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reporting the invoker as the threshold means calls on an invoker instance are treated as
		/// calls on the declaring type and dispatch virtually in Java.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
