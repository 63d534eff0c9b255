namespace QuareLix.Controls
{
    using Xamarin.Forms;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Label with bindable formatted text spans.
    /// </summary>
    public class XLabel : Label
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:QuareLix.Controls.XLabel"/> class.
        /// </summary>
        public XLabel()
        {
            // On a theme change, span defaults and the binding context are applied again from this
            // label.
            // The static App event holds this label only weakly; once the label is collected, the
            // handler removes itself on the next theme change.
            App.OnCurrentThemeChangedWeakly(this, label => label.UpdateFormattedTextBindingContext());
        }

        /// <summary>
        /// Raises the binding context changed event.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Spans get the label's context here, so bindings inside them resolve against the same
            // object as the label.
            UpdateFormattedTextBindingContext();
        }

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // A newly assigned formatted string is synced at once instead of waiting for the next
            // context or theme change.
            if (propertyName == FormattedTextProperty.PropertyName)
            {
                UpdateFormattedTextBindingContext();
            }
        }

        /// <summary>
        /// Updates the formatted text binding context.
        /// </summary>
        private void UpdateFormattedTextBindingContext()
        {
            // Only XFormattedString carries bindable spans, and any other formatted text is left
            // as it is.
            var formatted = FormattedText as XFormattedString;
            if (formatted == null)
            {
                return;
            }

            foreach (var span in formatted.BindableSpans)
            {
                span.UseDefaultValuesFrom(this);
                span.BindingContext = BindingContext;
            }
        }
    }
}
