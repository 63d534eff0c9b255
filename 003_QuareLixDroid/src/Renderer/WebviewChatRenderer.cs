/*
 * Hosts a chat page for a WebviewChat in a native WebView and connects the page and the element in
 * both directions. The element raises events to inject script, inject a callback template or
 * navigate, and the renderer evaluates or loads the result in the WebView. The page calls back
 * through a JsInterface registered as AndroidCallback, which posts each call to the main thread.
 * ChatWebViewClient reports load errors and finished pages and decides which links stay inside the
 * view.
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

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.WebviewChat), typeof(QuareLix.Droid.Renderer.WebviewChatRenderer))]
namespace QuareLix.Droid.Renderer
{
	public class WebviewChatRenderer : ViewRenderer<WebviewChat, Android.Webkit.WebView>
	{
		/// <summary>
		/// Name the interface object gets in the page; the callback strings in InjectCallbacks use
		/// the same name literally, so the two must match.
		/// </summary>
		const string CallbackName = "AndroidCallback";
		public WebviewChatRenderer(Context context) : base(context) { }

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<QuareLix.Controls.WebviewChat> e)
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
			// The lambda reads Control when the event fires, so navigation goes to the native view
			// that is current at that time.
			Element.OnNavigateRequest += (string url) => Control.LoadUrl(url);
			Control.Settings.JavaScriptEnabled = true;
			Control.AddJavascriptInterface(new JsInterface(Element), CallbackName);
			Control.SetWebViewClient( new ChatWebViewClient(Element));

		}

		private void InjectCallbacks(string content)
		{
			// Fills placeholders {0} to {3} with calls to the four JsInterface methods. Example: a
			// template "x={0};" becomes "x=AndroidCallback.OnChatFinished();". Any other literal
			// braces in the template must be doubled, or string.Format throws FormatException.
			InjectJs(string.Format(content, "AndroidCallback.OnChatFinished()", "AndroidCallback.OnMessageSent()", "AndroidCallback.OnCurrentStateInfo(OPLWidget.GetCurrentStage().current)", "AndroidCallback.OnNextStateInfo(OPLWidget.GetCurrentStage().next)"));

		}


        
		/// <summary>
		/// On API 19 and later the script is evaluated directly, with no result callback; older
		/// versions load it as a javascript: URL. Nothing runs while there is no control.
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
	/// Object exposed to page script. Its methods are called off the UI thread, so each one
	/// forwards to the element through BeginInvokeOnMainThread. Export makes each method visible to
	/// Java, and JavascriptInterface lets the WebView expose it on API 17 and later.
	/// </summary>
	public class JsInterface : Object
	{
		private WebviewChat _element;
		public JsInterface(WebviewChat element)
		{
			_element = element;
		}

		[Export]
		[JavascriptInterface]
		public void OnChatFinished()
		{
			global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
			{
				_element?.CallbackReceived(WebviewChat.ChatCallbackType.Finished);
			});
		}

		[Export]
		[JavascriptInterface]
		public void OnCurrentStateInfo(string current)
		{
			try
			{
				// Parsing ignores case and also accepts numeric text; a null or unknown name
				// throws and is reported as null below, so the element receives a call either way.
				WebviewChat.ChatState? parsed = Enum.Parse(typeof(WebviewChat.ChatState), current, true) as WebviewChat.ChatState?;
				global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
				{
					_element?.CurrentChatStateReceived(parsed);
				});
			}
			catch (Exception)
			{
				global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
				{
					_element?.CurrentChatStateReceived(null);
				});
			}
		}

		[Export]
		[JavascriptInterface]
		public void OnNextStateInfo(string next)
		{
			try
			{
				WebviewChat.ChatState? parsed = Enum.Parse(typeof(WebviewChat.ChatState), next, true) as WebviewChat.ChatState?;
				global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
				{
					_element?.NextChatStateReceived(parsed);
				});
			}
			catch (Exception)
			{
				global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
				{
					_element?.NextChatStateReceived(null);
				});
			}
		}

		[Export]
		[JavascriptInterface]
		public void OnMessageSent()
		{
			global::Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
			{
				_element?.CallbackReceived(WebviewChat.ChatCallbackType.MessageSent);
			});
		}
	}
    
	/// <summary>
	/// Both error overloads report the same PageLoadingError, so the element sees a failure
	/// whichever overload the system version calls.
	/// </summary>
	public class ChatWebViewClient : WebViewClient
	{
		private readonly WebviewChat _element;
		
		public ChatWebViewClient(WebviewChat element)
		{
			_element = element;
		}

		public override void OnReceivedError(Android.Webkit.WebView view, ClientError errorCode, string description, string failingUrl)
		{
			_element?.PageLoadingError();
		}

		public override void OnReceivedError(Android.Webkit.WebView view, IWebResourceRequest request, WebResourceError error)
		{
			base.OnReceivedError(view, request, error);
			_element?.PageLoadingError();
		}

		public override void OnPageFinished(Android.Webkit.WebView view, string url)
		{
			base.OnPageFinished(view, url);
			_element?.CallNavigated(url);
		}

		public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
		{
			// Script URLs and URLs under the element's base URL load inside the WebView; anything
			// else is handed to the element to open externally and is blocked here. Without an
			// element or base URL only script URLs stay.
			if (url.StartsWith("javascript") || (_element?.mBaseUrl != null && url.StartsWith(_element.mBaseUrl)))
			{
				return base.ShouldOverrideUrlLoading(view, url);
			}
			else
			{
				_element?.RequestOpeningExternalLink(url);
				return true;
			}
		}
		
		public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, IWebResourceRequest request)
		{
			var url = request.Url.ToString();
			// Same rule as the overload above, for the request-based callback; both prefix checks
			// compare case-sensitively.
			if (url.StartsWith("javascript") || (_element?.mBaseUrl != null && url.StartsWith(_element.mBaseUrl)))
			{
				return base.ShouldOverrideUrlLoading(view, request);
			}
			else
			{
				_element?.RequestOpeningExternalLink(url);
				return true;
			}
		}
	}
}
