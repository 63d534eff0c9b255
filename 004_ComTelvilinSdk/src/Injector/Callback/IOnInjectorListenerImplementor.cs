/*
 * Adapts managed event handlers to the Java listener interface. The constructor creates a Java
 * object of the registered helper class, and each Java callback raises the matching handler with
 * the stored sender. A callback returns false when no handler is attached, and otherwise returns
 * the Handled value left in its event args.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Telvilin.Sdk.Injector.Callback {
	[Register ("mono/com/telvilin/sdk/injector/callback/OnInjectorListenerImplementor")]
	internal sealed class IOnInjectorListenerImplementor : Java.Lang.Object, IOnInjectorListener {
		object sender;

		public IOnInjectorListenerImplementor (object sender) :
			base (
				JNIEnv.StartCreateInstance ("mono/com/telvilin/sdk/injector/callback/OnInjectorListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<DeepLinkEventArgs> OnDeepLinkHandler;

		public bool OnDeepLink (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1)
		{
			var __h = OnDeepLinkHandler;
			if (__h == null)
				return default(bool);
			// Handled starts as true, so a handler that leaves it untouched reports the deep link
			// as handled. A handler must set it to false for Java to receive false.
			var __e = new DeepLinkEventArgs (true, p0, p1);
			__h (sender, __e);
			return __e.Handled;
		}

		public EventHandler<OpenUrlEventArgs> OnOpenUrlHandler;

		public bool OnOpenUrl (global::Com.Telvilin.Sdk.Injector.Callback.InjectorSource p0, string p1)
		{
			var __h = OnOpenUrlHandler;
			if (__h == null)
				return default(bool);
			var __e = new OpenUrlEventArgs (true, p0, p1);
			__h (sender, __e);
			return __e.Handled;
		}

		/// <summary>
		/// True only when both handlers are null, meaning this implementor no longer serves any
		/// event.
		/// </summary>
		internal static bool __IsEmpty (IOnInjectorListenerImplementor value)
		{
			return value.OnDeepLinkHandler == null && value.OnOpenUrlHandler == null;
		}
	}
}
