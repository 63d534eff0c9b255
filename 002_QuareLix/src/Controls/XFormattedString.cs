namespace QuareLix.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Xamarin.Forms;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;

    /// <summary>
    /// Formatted string whose spans can be declared and bound in XAML.
    /// </summary>
    [ContentProperty(nameof(BindableSpans))]
    public class XFormattedString : FormattedString
    {
        /// <summary>
        /// Gets the bindable spans.
        /// </summary>
        /// <value>The bindable spans.</value>
        public IList<XSpan> BindableSpans
        {
            get
            {
                return _bindableSpans;
            }
        }

        /// <summary>
        /// This is the backing list for XAML content, and each change to it is mirrored into the
        /// base Spans.
        /// </summary>
        private ObservableCollection<XSpan> _bindableSpans = new ObservableCollection<XSpan>();

        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuareLix.Controls.XFormattedString"/> class.
        /// </summary>
        public XFormattedString()
        {
            _bindableSpans.CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                // Removed spans are taken out of Spans by reference.
                foreach (var item in e.OldItems.Cast<XSpan>())
                {
                    Spans.Remove(item);
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.Cast<XSpan>())
                {
                    // Added spans are appended to the end of Spans whatever their index, so the
                    // two lists match in order only while spans are added at the end.
                    Spans.Add(item);
                }
            }
        }

        /// <summary>
        /// Performs an implicit conversion from <see cref="T:System.String"/> to <see cref="T:QuareLix.Controls.XFormattedString"/>.
        /// </summary>
        /// <param name="text">Text.</param>
        public static implicit operator XFormattedString(string text)
        {
            // Lets plain text stand where an XFormattedString is expected. The text becomes a
            // single XSpan, and null becomes one empty span.
            var str = new XFormattedString();
            str.BindableSpans.Add(new XSpan { Text = text ?? string.Empty });
            return str;
        }

        /// <summary>
        /// Performs an explicit conversion from <see cref="T:QuareLix.Controls.XFormattedString"/> to <see cref="T:System.String"/>.
        /// </summary>
        /// <param name="formatted">Formatted.</param>
        public static explicit operator string(XFormattedString formatted) => formatted.ToString();
    }
}
