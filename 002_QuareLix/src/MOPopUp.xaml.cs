/*
 * Builds a popup once in the constructor. It fills the title and body labels, chooses one of three
 * button containers (a three-button stack, a vertical stack or a horizontal grid) and then fills
 * the buttons according to which texts are non-empty. Back press, background tap and the close
 * icon all raise OnDismissing before the popup closes. When the page disappears it raises
 * OnDisappearingAction and then removes itself from PopUpHandler's queue.
 */
using System;
using QuareLix.Utils.Interfaces;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix
{
    /// <summary>
    /// Popup page with a title, a body text and up to three buttons.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOPopUp : PopupPage
    {
        // Navigation Service
        readonly QuareLix.Navigation.INavigationService _navigationService;

        /// <summary>
        /// Creates the popup with the given title, body text and button texts.
        /// </summary>
        public MOPopUp(string titleText, string bodyTitleText, string firstButtonTextParam,
                        string secondButtonTextParam, Object bindingContext, bool isVertical, string thirdButtonTextParam = null)
        {
            InitializeComponent();
            // Wraps this page's own Navigation, which ClosePopup later uses to pop the popup.
            _navigationService = new QuareLix.Navigation.NavigationService(Navigation);
            BindingContext = bindingContext;

            // Animate popup according to user animation setting
            this.IsAnimationEnabled = DependencyService.Get<IPlatformUtils>().GetIsAnimationEnable();
            
            // Set accessibility labels for popup controls
            AutomationProperties.SetHelpText(CloseImage, WordingExtension.Value(Str.CLOSE));

            // These locals start empty so that null and empty parameters count the same in the
            // button selection below.
            string firstButtonText = string.Empty;
            string secondButtonText = string.Empty;
            string thirdButtonText = string.Empty;

            if (!string.IsNullOrEmpty(titleText)) {
                PopUpTitleLabel.Text = titleText;
            }

            // A non-empty third text takes precedence over isVertical, so isVertical true plus a
            // third text still shows ThreeBottomButtonsStack; the horizontal grid is the fallback.
            if(!string.IsNullOrEmpty(thirdButtonTextParam)) {
                BottomButtonsGrid.IsVisible = false;
                BottomButtonsStack.IsVisible = false;
                ThreeBottomButtonsStack.IsVisible = true;
            } else if (isVertical) {
                BottomButtonsGrid.IsVisible = false;
                BottomButtonsStack.IsVisible = true;
                ThreeBottomButtonsStack.IsVisible = false;
            } else{
                BottomButtonsGrid.IsVisible = true;
                BottomButtonsStack.IsVisible = false;
                ThreeBottomButtonsStack.IsVisible = false;
            }

            if (!string.IsNullOrEmpty(bodyTitleText)) {
                PopUpBodyLabel.Text = bodyTitleText;
            }

            if (!string.IsNullOrEmpty(firstButtonTextParam)) {
                firstButtonText = firstButtonTextParam;
            }

            if (!string.IsNullOrEmpty(secondButtonTextParam)) {
                secondButtonText = secondButtonTextParam;
            }

            if (!string.IsNullOrEmpty(thirdButtonTextParam))
            {
                thirdButtonText = thirdButtonTextParam;
            }

            // The button branch is chosen by which texts are non-empty, separately from the
            // container choice above.
            if (!string.IsNullOrEmpty(firstButtonText) && !string.IsNullOrEmpty(secondButtonText) && !string.IsNullOrEmpty(thirdButtonText))
            {
                SetThreeButtonsStack(firstButtonText, secondButtonText, thirdButtonText);
            }
            else if (!string.IsNullOrEmpty(firstButtonText) && !string.IsNullOrEmpty(secondButtonText))
            {
                // The arguments are swapped: with first "OK" and second "Cancel", "Cancel" goes on
                // the left FirstButton and "OK" on the right SecondButton.
                SetTwoButtonBottomGrid(secondButtonText, firstButtonText);
            }
            else if (!string.IsNullOrEmpty(firstButtonText))
            {
                SetOneButtonBottomGrid(firstButtonText);
            }
            else if (!string.IsNullOrEmpty(secondButtonText))
            {
                // With only a second text, that text is shown on FirstButton as a single wide
                // button.
                SetOneButtonBottomGrid(secondButtonText);
            }
            else
            {
                // With no button texts, the buttons area gets no height.
                HideBothButtons();
            }
        }

        /// <summary>
        /// Writes the text to both the grid button and the stack button so that whichever container
        /// is visible shows it.
        /// </summary>
        void SetOneButtonBottomGrid(string buttonText)
        {
            SecondButton.IsVisible = false;
            SecondButtonStack.IsVisible = false;
            // Spans both grid columns so the single button fills the row.
            Grid.SetColumnSpan(FirstButton, 2);

            FirstButton.Text = buttonText;
            FirstButtonStack.Text = buttonText;
            // Only the grid button receives AccentStyle; FirstButtonStack keeps its XAML style.
            FirstButton.Style = Utils.Common.GetResources<Style>("AccentStyle");
        }

        void SetTwoButtonBottomGrid(string leftButtonText, string rightButtonText)
        {
            SecondButton.IsVisible = true;
            SecondButtonStack.IsVisible = true;
            // Resets the span to one column so the two buttons share the row.
            Grid.SetColumnSpan(FirstButton, 1);
            FirstButton.Text = leftButtonText;
            FirstButtonStack.Text = leftButtonText;
            // The left button is outlined, while the right button keeps the style defined in XAML.
            FirstButton.Style = Utils.Common.GetResources<Style>("OutlineStyle");
            SecondButton.Text = rightButtonText;
            SecondButtonStack.Text = rightButtonText;
        }

        /// <summary>
        /// Gives the first two buttons AccentStyle and the third OutlineStyle.
        /// </summary>
        void SetThreeButtonsStack(string firstButtonText, string secondButtonText, string thirdButtonText)
        {
            Grid.SetColumnSpan(FirstButtonStackThree, 1);
            FirstButtonStackThree.Text = firstButtonText;
            FirstButtonStackThree.Style = Utils.Common.GetResources<Style>("AccentStyle");
            SecondButtonStackThree.Text = secondButtonText;
            SecondButtonStackThree.Style = Utils.Common.GetResources<Style>("AccentStyle");
            ThirdButtonStackThree.Text = thirdButtonText;
            ThirdButtonStackThree.Style = Utils.Common.GetResources<Style>("OutlineStyle");
        }

        void HideBothButtons()
        {
            // Collapses only BottomButtonsGrid; the visibility of the stack containers is left as
            // the constructor set it.
            BottomButtonsGrid.HeightRequest = 0;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            // Perform any action when popup disappears
            OnDisappearingAction?.Invoke(this, EventArgs.Empty);
            // The event is raised before the base call, and the queue entry is removed last.
            base.OnDisappearing();
            PopUpHandler.Instance.DeletePopUpFromQueue();
        }

        /// <summary>
        /// On back button clicked (device), close popup and check for user defined action
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Subscribers are notified first; the base result decides whether the back press is
            // consumed.
            OnDismissing?.Invoke(this, EventArgs.Empty);
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            // On background clicked (tap screen outside popup) notify the dismissing action
            OnDismissing?.Invoke(this, EventArgs.Empty);
            return base.OnBackgroundClicked();
        }

        /* X ICON EVENT */
        public async void ClosePopup(object sender, EventArgs e) {
            // Raised before the touch animation and the awaited pop, so handlers run before the
            // popup leaves.
            OnDismissing?.Invoke(this, EventArgs.Empty);
            await QuareLix.Controls.AnimationHelper.AnimateTouch(sender as Xamarin.Forms.View);
			await _navigationService.PopPopupAsync();
        }

        /* EVENTS */
        public event EventHandler OnDismissing;
        /// <summary>
        /// Raised on every disappearance, whereas OnDismissing fires only from the back, background
        /// and close paths.
        /// </summary>
        public event EventHandler OnDisappearingAction;
    }
}
