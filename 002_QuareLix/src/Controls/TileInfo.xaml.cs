/*
 * Lays out an optional title label above a content label and hides each one whenever its text is
 * empty. Two bindable properties pass their changes through static callbacks into the named child
 * labels. The title logic also shifts the content's top margin, so the 20-unit top spacing sits on
 * the content only when no title is shown.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TileInfo : StackLayout
    {
        /// <summary>
        /// Changes go through OnTitleUpdate into SetTtitle, which holds the visibility and margin
        /// rule for the title.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(
                propertyName: nameof(Title),
                returnType: typeof(string),
                declaringType: typeof(TileInfo),
                defaultValue: null,
                propertyChanged: OnTitleUpdate);

        public static readonly BindableProperty TileContentProperty =
    BindableProperty.Create(
        propertyName: nameof(TileContent),
        returnType: typeof(string),
        declaringType: typeof(TileInfo),
        defaultValue: null,
        propertyChanged: OnContentUpdate);

        /// <summary>
        /// Reads and writes the TileInfoTitle label directly instead of going through
        /// TitleProperty's stored value.
        /// </summary>
        public string Title
        {
            get
            {
                return TileInfoTitle.Text;
            }
            set
            {
                SetTtitle(value);
            }
        }

        public string TileContent
        {
            get
            {
                return Content.Text;
            }
            // Makes the label visible for non-empty text but leaves its visibility unchanged when
            // the text is empty.
            set
            {

                Content.Text = value;

                if (!string.IsNullOrEmpty(Content.Text))
                {
                    Content.IsVisible = true;
                }
            }
        }


        public TileInfo()
        {
            InitializeComponent();
            // Starts both labels as empty strings, so the getters return "" before any value is
            // bound.
            Content.Text = string.Empty;
            TileInfoTitle.Text = string.Empty;
        }

        static void OnContentUpdate(BindableObject bindabled, object oldValue, object newValue)
        {
            var editor = bindabled as TileInfo;
            var text = newValue as string;

            // Null or empty values clear and hide the label, so binding "" collapses the content
            // row.
            if (!string.IsNullOrEmpty(text))
            {
                if (editor != null)
                {
                    editor.Content.Text = text;
                    editor.Content.IsVisible = true;
                }
            }
            else
            {
                if (editor != null)
                {
                    editor.Content.Text = string.Empty;
                    editor.Content.IsVisible = false;
                }
            }

        }

        static void OnTitleUpdate(BindableObject bindable, object oldValue, object newValue)
        {
            var title = bindable as TileInfo;
            var newTtitle = newValue as string;
            // Returns without doing anything when the owner is not a TileInfo.
            if (title == null)
            {
                return;
            }

            title.SetTtitle(newTtitle);
        }


        void SetTtitle(string title)
        {
            if (!string.IsNullOrEmpty(title))
            {
                TileInfoTitle.Text = title;
                TileInfoTitle.IsVisible = true;
                // A title sits above the content, so the content drops its top margin; without a
                // title the content gets 20 on all sides.
                Content.Margin = new Thickness(20, 0, 20, 20);
            }
            else
            {
                TileInfoTitle.Text = string.Empty;
                TileInfoTitle.IsVisible = false;
                Content.Margin = new Thickness(20, 20, 20, 20);
            }
        }
    }
}
