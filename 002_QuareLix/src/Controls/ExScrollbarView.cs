/*
 * A ScrollView that adds two bindable booleans, ScrollBarVisibility (default true) and
 * IsPassingEvents (default false). Both are two-way, and the class itself only stores them: each
 * change callback just writes the new value back through its own property.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class ExScrollbarView : ScrollView
    {
        /// <summary>
        /// Registered two-way, so a value changed on the view flows back to a bound source as well
        /// as coming in from it.
        /// </summary>
        public static readonly BindableProperty ScrollBarVisibilityProperty =
            BindableProperty.Create(
            "ScrollBarVisibility", typeof(bool),
            typeof(ExScrollbarView),
            true,
            BindingMode.TwoWay,
            propertyChanged: OnScrollBarVisibilityPropertyChanged);

        /// <summary>
        /// Wraps the bindable property so that XAML, code and bindings all read and write one
        /// stored value.
        /// </summary>
        public bool ScrollBarVisibility
        {
            get
            {
                return (bool)GetValue(ScrollBarVisibilityProperty);
            }
            set
            {
                SetValue(ScrollBarVisibilityProperty, value);
            }
        }

        static void OnScrollBarVisibilityPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                (bindable as ExScrollbarView).ScrollBarVisibility = (bool)newValue;
            }
        }

        /// <summary>
        /// Defaults to false and, like ScrollBarVisibility, binds two-way.
        /// </summary>
        public static readonly BindableProperty IsPassingEventsProperty =
        BindableProperty.Create(
        "IsPassingEvents", typeof(bool),
        typeof(ExScrollbarView),
        false,
        BindingMode.TwoWay,
        propertyChanged: OnIsPassingEventsPropertyChanged);

        public bool IsPassingEvents
        {
            get
            {
                return (bool)GetValue(IsPassingEventsProperty);
            }
            set
            {
                SetValue(IsPassingEventsProperty, value);
            }
        }

        static void OnIsPassingEventsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                (bindable as ExScrollbarView).IsPassingEvents = (bool)newValue;
            }
        }
    }
}
