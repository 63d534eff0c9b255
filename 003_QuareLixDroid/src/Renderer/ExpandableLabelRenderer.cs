/*
 * Makes a label show a fixed number of lines and switch between that limit and the full text. When
 * the renderer attaches, the native view is set to the element's LinesCount. Later ShowFullText
 * changes either restore that cap with an end ellipsis or lift it.
 */
using System.ComponentModel;
using Android.Content;
using Android.Text;
using QuareLix.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.ExpandableLabel), typeof(QuareLix.Droid.Renderer.ExpandableLabelRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class ExpandableLabelRenderer : LabelRenderer
    {
        public ExpandableLabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Label> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control != null)
            {
                // SetLines fixes both the minimum and the maximum to this count, and the toggle
                // below changes only the maximum, so the minimum stays at LinesCount.
                Control.SetLines((int)((ExpandableLabel) Element).LinesCount);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case "ShowFullText":
                        if (!((ExpandableLabel) Element).ShowFullText)
                        {
                            Control.SetMaxLines((int) ((ExpandableLabel) Element).LinesCount);
                            Control.Ellipsize = TextUtils.TruncateAt.End;
                        }
                        else
                        {
                            // int.MaxValue lifts the line cap so that every line of the text is
                            // shown.
                            Control.SetMaxLines(int.MaxValue);
                        }
                    break;
            }
        }
    }
}
