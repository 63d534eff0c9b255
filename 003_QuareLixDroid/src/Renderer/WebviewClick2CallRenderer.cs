/*
 * Hosts a click-to-call page for a WebviewClick2Call in a native WebView, created once per
 * renderer. The element's events inject script, inject a two-placeholder callback template or
 * navigate. The page answers through JsClick2CallInterface, registered as AndroidCallback, which
 * posts Cancel or Login to the element on the main thread.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Java.Interop;
using QuareLix.Controls;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;
using Object = Java.Lang.Object;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.WebviewClick2Call), typeof(QuareLix.Droid.Renderer.WebviewClick2CallRenderer))]
namespace QuareLix.Droid.Renderer
{
	public class WebviewClick2CallRenderer : ViewRenderer<WebviewClick2Call, Android.Webkit.WebView>
	{
		const string CallbackName = "AndroidCallback";
		public WebviewClick2CallRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<QuareLix.Controls.WebviewClick2Call> e)
		{
			base.OnElementChanged(e);
			if (Element == null) {
				return;
			}

			if (Control == null) 
			{
				var webView = new Android.Webkit.WebView(Android.App.Application.Context);
				webView.Settings.DomStorageEnabled = true;

				#pragma warning disable 618    
				if(Build.VERSION.SdkInt>= BuildVersionCodes.Kitkat)
				{
					webView.SetLayerType(LayerType.Hardware, null);
				}
				else
				{
					webView.SetLayerType(LayerType.Software, null);
				}
				#pragma warning restore 618

				webView.LayoutParameters = new MarginLayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

				SetNativeControl(webView);
			}
            
			Element.OnInjectJs += InjectJs;
			Element.OnInjectCallbacksObject += InjectCallbacks;
			// The method group binds to the control instance present now, unlike a lambda, which
			// would read Control each time it is invoked.
			Element.OnNavigateRequest += Control.LoadUrl;
			Control.Settings.JavaScriptEnabled = true;
			Control.AddJavascriptInterface(new JsClick2CallInterface(Element), CallbackName);
			Control.SetWebViewClient( new Click2CallWebViewClient(Element));
		}

		private void InjectCallbacks(string content)
		{
			// Fills {0} with the cancel call and {1} with the login call, both on the
			// AndroidCallback object, so that name must match CallbackName. Literal braces in the
			// template need doubling, or string.Format throws.
			InjectJs(string.Format(content, "AndroidCallback.OnCancel()", "AndroidCallback.OnLogin()"));

		}
        
		/// <summary>
		/// Uses EvaluateJavascript on API 19 and later and a javascript: URL below that; with no
		/// control nothing happens.
		/// </summary>
		private void InjectJs(string js)
		{
			Log.d(this, "Injecting js: " + js);
			#pragma warning disable 618
			//for android 4.4 and higher
			if((int)Build.VERSION.SdkInt >= 19)
			{
				Control?.EvaluateJavascript(js, null);
			}//for older android 
			else
			{
				js = "javascript:" + js;
				Control?.LoadUrl(js);
			}
			#pragma warning restore 618
		}


	}

	/// <summary>
	/// Page-facing callbacks run off the UI thread, so each one is posted to the main thread before
	/// it reaches the element.
	/// </summary>
	public class JsClick2CallInterface : Object
	{
		private readonly WebviewClick2Call _elementC2C;
		public JsClick2CallInterface(WebviewClick2Call element)
		{
			_elementC2C = element;
		}

		[Export]
		[JavascriptInterface]
		public void OnCancel()
		{
			global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
			{
				_elementC2C?.CallbackReceived(WebviewClick2Call.Click2CallCallbackType.Cancel);
			});
		}

		[Export]
		[JavascriptInterface]
		public void OnLogin()
		{
			global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
			{
				_elementC2C?.CallbackReceived(WebviewClick2Call.Click2CallCallbackType.Login);
			});
		}
	}

}
