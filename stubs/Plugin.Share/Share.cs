// Stands in for Plugin.Share: the phone's share sheet. There is none here, so sharing writes
// what was shared to the console, as the Android stand-in does for an opened URL, and reports
// that the text was handed on.
using System;
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Title { get; set; }
        public string Text { get; set; }
    }

    public class ShareOptions
    {
    }

    public interface IShare
    {
        Task<bool> Share(ShareMessage message, ShareOptions options = null);
    }
}

namespace Plugin.Share
{
    public static class CrossShare
    {
        public static IShare Current { get; } = new SilentShare();

        class SilentShare : IShare
        {
            public Task<bool> Share(ShareMessage message, ShareOptions options = null)
            {
                Console.WriteLine("[android] share: " + message?.Title + ": " + message?.Text);
                return Task.FromResult(true);
            }
        }
    }
}
