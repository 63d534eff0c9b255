/*
 * Renders a WebViewShared as a native WebView, created only when the renderer has no control yet
 * and a new element is attached. The view gets DOM storage and JavaScript enabled. It uses a
 * hardware layer on KitKat and later, and a software layer below that.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using QuareLix.Controls;
using System;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.WebViewShared), typeof(QuareLix.Droid.Renderer.WebViewRenderer))]
namespace QuareLix.Droid.Renderer
{
	public class WebViewRenderer : ViewRenderer<WebViewShared, Android.Webkit.WebView>
	{
		/// <summary>
		/// Script text defining invokeCSharpAction, which passes its argument on to
		/// jsBridge.invokeAction.
		/// </summary>
		const string JavaScriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";
		public WebViewRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<WebViewShared> e)
		{
			base.OnElementChanged(e);

			if (Control == null && e.NewElement != null)
			{
				
				// Built on the application context, not on the renderer's context.
				var webView = new Android.Webkit.WebView(Android.App.Application.Context);

				webView.Settings.DomStorageEnabled = true;

				#pragma warning disable 618
				if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
				{
					webView.SetLayerType(LayerType.Hardware, null);
				}
				else
				{
					webView.SetLayerType(LayerType.Software, null);
				}
				#pragma warning restore 618
				
				webView.Settings.JavaScriptEnabled = true;
				SetNativeControl(webView);
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
		}

       
	}
}
