/*
 * Pairs a Grid-based control, whose XAML is compiled, with a bindable model holding its text,
 * color, command and bottom-line flag.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FakeDropDown : Grid
    {
        public FakeDropDown()
        {
            InitializeComponent();
        }
    }

    public class FakeDropdownBindingContext : Mvvm.BindableBase
    {
		/// <summary>
		/// These two auto-properties raise no change notification.
		/// </summary>
		public System.Windows.Input.ICommand FakeDropCommand { get; set; }
		public bool DisplayBottomLine { get; set; }

		public FakeDropdownBindingContext()
        {
        }

        
        string _text;
        Color _textColor;
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				var prev = _text;
				// When SetProperty reports a change, HasDefaultText becomes true only if the old
				// text was null: null to "A" gives true, "A" to "B" gives false.
				if (SetProperty(ref _text, value))
				{
					HasDefaultText = prev == null;
					OnPropertyChanged(nameof(HasDefaultText));
				}
			}
		}

		public Color TextColor
		{
			get
			{
				return _textColor;
			}
			set
			{
				SetProperty(ref _textColor, value);
			}
		}

		public bool HasDefaultText { get; set; } = true;
    }
}
