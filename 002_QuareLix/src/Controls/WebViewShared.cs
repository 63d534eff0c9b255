/*
 * A WebView that exposes four events and matching public On* methods that raise them. Code holding
 * the instance calls a method to relay script notifications, string or URL navigation and script
 * invocation to subscribers.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
  public class WebViewShared : WebView
  {
    public void OnScriptNotifyEvent(object sender, string e)
    {
        // Null-conditional invoke: with no subscribers the call does nothing.
        ScriptNotifyEvent?.Invoke(sender, e);
    }

    public void OnNavigateStringEvent(string s)
    {
        NavigateStringEvent?.Invoke(s);
    }

    public void OnNavigateEvent(string s)
    {
        NavigateEvent?.Invoke(s);
    }

    public void OnInvokeScriptEvent(string s, string[] array)
    {
        InvokeScriptEvent?.Invoke(s, array);
    }
	
    public delegate void ScriptNotifyHandler(object sender, string e);

    public delegate void NavigateStringHandler(string s);

    public delegate void NavigateHandler(string s);

    public delegate void InvokeScriptHandler(string s, string[] array);

    public event ScriptNotifyHandler ScriptNotifyEvent;

    public event NavigateStringHandler NavigateStringEvent;
	
    public event NavigateHandler NavigateEvent;
	
    public event InvokeScriptHandler InvokeScriptEvent;
  }
}
