/*
 * A page lets the user pick between two login modes with a two-sided switch. Its state event maps
 * Left to IsFullLoginOption false and any other option to true on the view model, and sets the
 * switch to match.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.ViewModel.System;
using QuareLix.Controls;

namespace QuareLix.View.Sys
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MOLoginTypePage : BaseContentPage
	{
	    /// <summary>
	    /// Set while ChangeLoginType runs, so if SetOption on the switch raises SwitchStateEvent
	    /// again, the nested call returns at once instead of recursing.
	    /// </summary>
	    private bool _lockEvents;

		public MOLoginTypePage() : base(null, true)
		{
			InitializeComponent();
            GaViewName = "wybór trybu logownia";

            _viewModel = new MOLoginTypePageViewModel();

		    BindingContext = _viewModel;

            Title = Str.vLPLoginTypeSelection.Value();

            SetPageColors(); 

            xSwitch.SetOption(Option.Right);
		}

	    /// <summary>
	    /// The `as` cast yields null if _viewModel is not a MOLoginTypePageViewModel.
	    /// </summary>
	    private MOLoginTypePageViewModel _viewModelCasted => _viewModel as MOLoginTypePageViewModel;
	    protected override bool UsesBuiltInThrobber => false;

	    public override ToolbarStyle GetToolbarStyle()
	    {
	        return ToolbarStyle.Transparent;
	    }

	    private void Switch_SwitchStateEvent(Option selectedValue)
	    {
	        if (_lockEvents)
	        {
	            return;
	        }

	        _lockEvents = true;
	        ChangeLoginType(selectedValue);

	        _lockEvents = false;
	    }

        private void ChangeLoginType(Option switchOption)
	    {
	        // For example, a Left selection sets IsFullLoginOption to false.
	        if (switchOption.Equals(Option.Left))
	        {
	            xSwitch.SetOption(Option.Left);
	            _viewModelCasted.IsFullLoginOption = false;
	        }
	        else
	        {
                xSwitch.SetOption(Option.Right);
	            _viewModelCasted.IsFullLoginOption = true;
	        }
	    }
	}
}
