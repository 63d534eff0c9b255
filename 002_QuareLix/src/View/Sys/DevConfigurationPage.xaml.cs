using QuareLix.Controls;
using QuareLix.Utils;
using QuareLix.ViewModel.System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RadioButton = QuareLix.Controls.RadioButton;

namespace QuareLix.View.Sys
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevConfigurationPage : BaseContentPage
    {
        /// <summary>
        /// Null when _viewModel is not a DevConfigurationViewModel, and the radio handlers would
        /// then throw on the call.
        /// </summary>
        DevConfigurationViewModel mViewModelCasted => _viewModel as DevConfigurationViewModel;

        public DevConfigurationPage() : base()
        {
            InitializeComponent();

            // The view model must be created before BindingContext is set, so the XAML bindings
            // resolve against it.
            _viewModel = new DevConfigurationViewModel();
            BindingContext = _viewModel;
            Title = StringUtil.FirstLetterToUpper(WordingExtension.Value(Str.vDCTitleText));

            SetPageColors();
        }

        // ROZWIĄZANIE PROBLEMU Z BINDINGIEM ZDARZEŃ NA ELEMENTACH LISTY; BINDING W XAML'U WYDAWAŁ SIĘ NIE DZIAŁAĆ.
        // TUTAJ WYWOŁUJEMY BINDING RĘCZNIE JAKO KOMENDĘ I PRZEKAZUJEMY WSZYSTKIE NIEZBĘDNE PARAMETRY.
        void RadioButton_ApiEvent(object sender)
        {
            // Wired by name through ChangeStateSender in the XAML, so renaming this method breaks
            // the API scenario list silently.
            RadioButton rb = sender as RadioButton;

            if (rb != null)
            {
                var label = rb.Label;

                // The radio label is passed as the scenario key, so a label changed in the view
                // model changes the selected scenario.
                mViewModelCasted.SetSelectedApiScenario(label);
            }
        }

        // ROZWIĄZANIE PROBLEMU Z BINDINGIEM ZDARZEŃ NA ELEMENTACH LISTY; BINDING W XAML'U WYDAWAŁ SIĘ NIE DZIAŁAĆ.
        // TUTAJ WYWOŁUJEMY BINDING RĘCZNIE JAKO KOMENDĘ I PRZEKAZUJEMY WSZYSTKIE NIEZBĘDNE PARAMETRY.
        void RadioButton_ApgEvent(object sender)
        {
            RadioButton rb = sender as RadioButton;

            if (rb != null) {
                var label = rb.Label;

                mViewModelCasted.SetSelectedApgScenario(label);
            }
        }
    }
}
