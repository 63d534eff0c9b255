using System.Linq;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    /// <summary>
    /// Span of an XFormattedString; what the span itself leaves unset follows its XLabel.
    /// </summary>
    public class XSpan : Span
    {
        private BindableProperty[] _fromLabel;

        public void UseDefaultValuesFrom(Label label)
        {
            if (_fromLabel == null)
            {
                _fromLabel = new[] { FontFamilyProperty, FontSizeProperty, FontAttributesProperty, TextColorProperty }.Where(p => !IsSet(p)).ToArray();
            }
            foreach (var property in _fromLabel)
            {
                SetValue(property, label.GetValue(property));
            }
        }
    }
}
