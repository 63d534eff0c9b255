// Stand-in for the Android support / AndroidX libraries the Android head uses: NotificationCompat,
// NotificationManagerCompat, FileProvider, AppCompatActivity and NestedScrollView. Posted
// notifications are kept by id and shown on the console.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;

namespace Android.Support.V4.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public partial class Builder : Java.Lang.Object
        {
            string _title, _text, _info;
            PendingIntent _contentIntent, _deleteIntent;
            Style _style;

            public Builder(Context context) { }

            public Builder SetContentTitle(string title) { _title = title; return this; }
            public Builder SetContentText(string text) { _text = text; return this; }
            public Builder SetContentText(ISpanned text) { _text = text?.ToString(); return this; }
            public Builder SetContentInfo(string info) { _info = info; return this; }
            public Builder SetContentIntent(PendingIntent intent) { _contentIntent = intent; return this; }
            public Builder SetDeleteIntent(PendingIntent intent) { _deleteIntent = intent; return this; }
            public Builder SetStyle(Style style) { _style = style; return this; }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetDefaults(int defaults) => this;

            public Notification Build() => new Notification { Title = _title, Text = _style?.Text ?? _text };
        }

        public abstract partial class Style : Java.Lang.Object
        {
            internal virtual string Text => null;
        }

        public partial class BigTextStyle : Style
        {
            string _title, _text;

            public BigTextStyle(Builder builder) { }

            internal override string Text => _text;

            public BigTextStyle SetBigContentTitle(string title) { _title = title; return this; }
            public BigTextStyle BigText(string text) { _text = text; return this; }
            public BigTextStyle BigText(ISpanned text) { _text = text?.ToString(); return this; }
        }

        public partial class BigPictureStyle : Style
        {
            string _title;
            Bitmap _picture;

            public BigPictureStyle(Builder builder) { }

            public BigPictureStyle SetBigContentTitle(string title) { _title = title; return this; }
            public BigPictureStyle BigPicture(Bitmap b) { _picture = b; return this; }
        }

        public partial class InboxStyle : Style
        {
            readonly List<string> _lines = new List<string>();
            string _title;

            internal override string Text => string.Join("\n", _lines);

            public InboxStyle SetBigContentTitle(string title) { _title = title; return this; }
            public InboxStyle AddLine(ISpanned cs) { _lines.Add(cs?.ToString()); return this; }
        }
    }

    public partial class NotificationManagerCompat : Java.Lang.Object
    {
        internal static readonly Dictionary<int, Notification> Posted = new Dictionary<int, Notification>();

        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();

        public void Notify(int id, Notification notification)
        {
            Posted[id] = notification;
            System.Console.WriteLine($"[android] notification: {notification.Title}: {notification.Text}");
        }

        public void Cancel(int id) => Posted.Remove(id);
    }
}

namespace Android.Support.V4.Content
{
    public partial class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// Builds the URI from the file name alone under a fixed files segment, with no check;
        /// Android's FileProvider throws IllegalArgumentException for a file outside its configured
        /// paths.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
            => Android.Net.Uri.Parse("content://" + authority + "/files/" + System.Uri.EscapeDataString(System.IO.Path.GetFileName(file.AbsolutePath)));
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : Android.App.Activity { }
}

namespace AndroidX.Core.Widget
{
    public partial class NestedScrollView : Android.Widget.FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
    }
}
