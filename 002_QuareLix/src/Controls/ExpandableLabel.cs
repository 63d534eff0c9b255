/*
 * A Label subclass with two bindable properties: ShowFullText, which defaults to false, and
 * LinesCount, which defaults to 1.0. Switching ShowFullText to true sets LinesCount to 0 and asks
 * the layout to measure the label again.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
	public class ExpandableLabel : Label
	{
		public static readonly BindableProperty ShowFullTextProperty = 
			BindableProperty.Create (nameof (ShowFullText), typeof (bool), typeof (ExpandableLabel),
				default (bool), BindingMode.OneWay, propertyChanged: OnShowFullTextChanged);

		public bool ShowFullText
		{
			get { return (bool)GetValue (ShowFullTextProperty); }
			set
			{SetValue (ShowFullTextProperty, value);}
		}

		/// <summary>
		/// Only a change to true does anything: LinesCount becomes 0 and InvalidateMeasure requests
		/// a new size. Setting the property back to false leaves LinesCount at 0.
		/// </summary>
		private static void OnShowFullTextChanged (BindableObject bindable, object oldValue, object newValue)
		{
			if (oldValue != newValue)
			{
			    ExpandableLabel exLabel = (ExpandableLabel) bindable;
			    if ((bool) newValue)
			    {
			        exLabel.LinesCount = 0;
			        exLabel.InvalidateMeasure();
			    }
			}
		}


        public static readonly BindableProperty LinesCountProperty =
            BindableProperty.Create(nameof(LinesCount), typeof(double), typeof(ExpandableLabel),
                1.0, BindingMode.OneWay, propertyChanged: OnLinesCountChanged);

	    public double LinesCount
	    {
            get { return (double)GetValue(LinesCountProperty); }
            set
            { SetValue(LinesCountProperty, value); }
	    }

	    /// <summary>
	    /// Writes the new value back through the setter. SetValue then stores a value equal to the
	    /// current one, so this callback does not run again.
	    /// </summary>
	    private static void OnLinesCountChanged(BindableObject bindable, object oldValue, object newValue)
	    {
	        if (oldValue != newValue)
	        {
	            ((ExpandableLabel)bindable).LinesCount = (double)newValue;
	        }
	    }
    }
}
