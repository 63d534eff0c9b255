/*
 * Builds the account registration page and acts as the view side of MORegistrationPageViewModel:
 * the constructor creates the view model, binds it, then hands it callbacks that it invokes to
 * change the title, adjust the layout for the user type, supply login suggestions, create the
 * account and rebuild the form. Rebuilding happens in two steps: GenerateRegistrationFields turns
 * the RegistrationFields list into labels, text inputs and consent switch cards, and
 * BuildRegistrationForm stacks those views vertically in the relative layout. Each generated
 * control writes user edits straight back into its RegistrationFields object, so the view model
 * reads input values from that same list. The text fields are kept in fields so that later
 * callbacks can read the login text or set its status and suggestions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareLix.DataModel.Api.ApiAppObjects;
using QuareLix.ViewModel.System.MOPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuareLix.DataModel.UserLayer;
using QuareLix.Controls;
using QuareLix.Utils;

namespace QuareLix.View.Sys.MOPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MORegistrationPage : BaseContentPage
    {
        /// <summary>
        /// Holds the title hidden by ManageTitle(false) until ManageTitle(true) puts it back.
        /// </summary>
        private string _tempTitleStorage;
        private MOTextInput _emailTextField;
        private MOTextInput _loginTextField;
        private MOTextInput _passwordTextField;
        private MOTextInput _repeatPasswordTextField;

        /// <summary>
        /// Uses an as-cast, so it yields null whenever _viewModel is not a
        /// MORegistrationPageViewModel.
        /// </summary>
        private MORegistrationPageViewModel _viewModelCasted { get { return _viewModel as MORegistrationPageViewModel; } }

        // emit hardcoded String to check "e-mail"
        private const string HARDCODED_FIELD_NAME_TO_ADD_MAIL_INFO = "e-mail";

        // mh, so let it be hardcoded for sure
        private const string HARDCODED_TOS_LINK_ASSENT = "regulamin portalu orange.pl";

        public MORegistrationPage()
            : base(null, false)
        {
            InitializeComponent();
            GaViewName = "rejestracja formularz";

            _viewModel = new MORegistrationPageViewModel();
            BindingContext = _viewModel;
            Title = StringUtil.FirstLetterToUpper(Str.MORegistrationPageTitleStep1.Value());

            SetPageColors();
            SetActions(); //should be always on the end cause needs initiated _viewModel in view
        }

        private void SetActions()
        {
            // Lets the view model replace the page title directly, for example when it moves
            // between registration steps.
            _viewModelCasted.PageTitles = v =>
            {
                Title = v;
            };

            _viewModelCasted.ManageTitleAction = ManageTitle;

            // Mobile users get no bottom padding and a 110-wide Next button; every other user type
            // gets 80 units of bottom padding and a 140-wide button.
            _viewModelCasted.ManageRegistrationUserTypeAction = v =>
            {
                if (v == QuareLix.DataModel.UserLayer.UserType.MOBILE)
                {
                    vRPVRegistrationTileContent.Padding = new Thickness(0, 0, 0, 0);
                    vRVPNextVeryficationButton.WidthRequest = 110;
                }
                else
                {
                    vRPVRegistrationTileContent.Padding = new Thickness(0, 0, 0, 80);
                    vRVPNextVeryficationButton.WidthRequest = 140;
                }
            };

            _viewModelCasted.CreateAccountAction = async () =>
            {
                // The login field exists only after a form containing an input named "login" has
                // been generated, so before that the call ends without asking the view model to
                // create the account.
                if (_loginTextField == null) return;

                await _viewModelCasted.CreateAccount(_loginTextField.Text);
            };

            _viewModelCasted.SetLoginStatusAction = isLoginErrorVisible =>
                _loginTextField.Status = isLoginErrorVisible ? InputStatus.ValidationNegative : InputStatus.Default;

            // The second argument goes on to GenerateRegistrationFields, where it decides whether
            // the inputs show validation results or the neutral default status.
            _viewModelCasted.GenerateRegistrationFieldsAction = (inputsList, fromCreateAccount) =>
            {
                var generateRegistrationFields = GenerateRegistrationFields(inputsList, fromCreateAccount);
                BuildRegistrationForm(generateRegistrationFields);
            };

            // New suggestions are assigned to whichever login field was built most recently.
            _viewModelCasted.SetSuggestionsAction = suggestions => _loginTextField.Suggestions = suggestions;

            // Passes the login typed on the form so the login step can receive it.
            _viewModelCasted.FinishRegistrationAction = () => _viewModelCasted.GoToLogin(_loginTextField.Text);
        }

        public override ToolbarStyle GetToolbarStyle()
        {
            return ToolbarStyle.Transparent;
        }

        /// <summary>
        /// Hiding stores the current title and blanks it; showing restores the stored one. The
        /// calls must alternate: showing first restores null, and hiding twice in a row stores the
        /// already empty title, so a later show leaves it empty.
        /// </summary>
        private void ManageTitle(bool setVisible)
        {
            if (setVisible)
            {
                Title = _tempTitleStorage;
            }
            else
            {
                _tempTitleStorage = Title;
                Title = string.Empty;
            }
        }

        /// <summary>
        /// Each view is placed at the parent's full width, the first one with no y constraint and
        /// each later one at the previous view's Y plus its Height, so three fields 50, 40 and 60
        /// tall land at y = 0, 50 and 90.
        /// </summary>
        private void BuildRegistrationForm(IEnumerable<Xamarin.Forms.View> registrationFields)
        {
            Xamarin.Forms.View previousBounds = null;

            // Clears the old form from the last child backwards, so the relative constraints that
            // pointed at removed views do not survive a rebuild.
            while (vRVPRegistrationContent.Children.Count > 0)
            {
                vRVPRegistrationContent.Children.RemoveAt(vRVPRegistrationContent.Children.Count - 1);
            }

            foreach (Xamarin.Forms.View field in registrationFields)
            {
                if (previousBounds == null)
                {
                    vRVPRegistrationContent.Children.Add(field,
                        null,
                        null,
                        Constraint.RelativeToParent(p => p.Width));
                }
                else
                {
                    vRVPRegistrationContent.Children.Add(field,
                        null,
                        Constraint.RelativeToView(previousBounds, (p, s) => s.Y + s.Height),
                        Constraint.RelativeToParent(p => p.Width));
                }
                // Remembers this view so the next one is anchored directly beneath it.
                previousBounds = field;
            }

            //HACK FOR IOS - that bug have to be reimplemented if someone can fix MO invalidateLayout correctly
            vRVPRegistrationContent.MOInvalidateLayout();
        }

        /// <summary>
        /// Returns views in display order: for each INPUT an optional e-mail hint, an optional
        /// error label and then the text field; for each ASSENT an optional error label and then a
        /// switch card inside a stack layout. Fields of any other type produce no view. A create
        /// button is always appended last.
        /// </summary>
        private List<Xamarin.Forms.View> GenerateRegistrationFields(List<RegistrationFields> inputsList, bool fromCreateAccount)
        {
            var viewElements = new List<Xamarin.Forms.View>();

            // The number label is refreshed on every rebuild, taking the split text from the view
            // model.
            vRVPSplittedNumberLabel.Text = _viewModelCasted.RegistrationNumberBoxTextSplitted;

            foreach (RegistrationFields input in inputsList)
            {
                if (input.mType == RegistrationFieldType.INPUT)
                {

                    // The match is a case-insensitive substring test on the field name, so any
                    // name containing the constant gets the hint label placed above its input.
                    if (input.mName.ToLower().Contains(HARDCODED_FIELD_NAME_TO_ADD_MAIL_INFO.ToLower()))
                    {
                        var infoLabel = new Label
                        {
                            Margin = new Thickness(20, 0, 20, 0),
                            TextColor = Common.GetResources<Color>("ColorThemePrimary"),
                            FontSize = Common.GetResources<double>("FontSize13"),
                            LineBreakMode = LineBreakMode.WordWrap,
                            Text = Str.RegistrationStep3EmailInfo.Value()
                        };
                        viewElements.Add(infoLabel);
                    }

                    // An error label is added only for a non-empty message, while the status
                    // checks below test the error against null, so an empty error string shows no
                    // label but still marks the field negative.
                    if (!string.IsNullOrEmpty(input.mError))
                    {
                        var label = new Label
                        {
                            TextColor = Common.GetResources<Color>("ColorThemeDanger"),
                            Margin = new Thickness(20, 0, 20, -6),
                            FontSize = Common.GetResources<double>("FontSize16"),
                            Text = input.mError,
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        viewElements.Add(label);
                    }

                    if (!(input.mPassword))
                    {
                        // The name must equal "login" exactly, including case; every other
                        // non-password input goes to the e-mail branch and overwrites
                        // _emailTextField, so with several such inputs only the last remains
                        // referenced.
                        if (input.mName == "login")
                        {
                            _loginTextField =
                                new MOTextInput
                                {
                                    Text = string.Empty,
                                    HintText = StringUtil.FirstLetterToUpper(input.mName) + (input.mRequired ? "*" : string.Empty),
                                    Margin = new Thickness(20, 0, 20, 0),
                                };

                            // A null stored value keeps the empty text, so a rebuild restores
                            // whatever the user typed earlier.
                            if (input.mValueInput != null)
                                _loginTextField.Text = input.mValueInput;

                            _loginTextField.BindingContext = input;

                            _loginTextField.Suggestions = _viewModelCasted.LoginSuggestions;

                            // Copies every edit into the field object so the view model sees the
                            // current login without reading the control.
                            _loginTextField.TextChanged += (s, e) =>
                            {
                                var mot = (s as MOTextInput);
                                input.mValueInput = mot.Text;
                            };

                            // After an account creation attempt the login shows success when it
                            // carries no error and failure otherwise; a plain rebuild resets it to
                            // the default look.
                            if(fromCreateAccount)
                            {
                                _loginTextField.Status = input.mError == null ? InputStatus.ValidationPositive : InputStatus.ValidationNegative;
                            }
                            else
                            {
                                _loginTextField.Status = InputStatus.Default;
                            }

                            viewElements.Add(_loginTextField);
                        }
                        else
                        {
                            _emailTextField =
                                new MOTextInput
                                {
                                    Margin = new Thickness(20, 0, 20, 0),
                                    Text = string.Empty,
                                    HintText = StringUtil.FirstLetterToUpper(input.mName) + (input.mRequired ? "*" : string.Empty),
                                };

                            if (input.mValueInput != null)
                                _emailTextField.Text = input.mValueInput;

                            _emailTextField.TextChanged += (s, e) =>
                            {
                                var mot = (s as MOTextInput);
                                var washedText = mot.Text.Replace(" ", "");
                                input.mValueInput = washedText;
                                mot.Text = washedText;
                            };

                            _emailTextField.BindingContext = input;

                            // Unlike the login, this field shows a validation result only when it
                            // also holds a value, so an empty optional field stays neutral after
                            // creation is attempted.
                            if (fromCreateAccount && !string.IsNullOrEmpty(input.mValueInput))
                            {
                                _emailTextField.Status = input.mError == null ? InputStatus.ValidationPositive : InputStatus.ValidationNegative;
                            }
                            else
                            {
                                _emailTextField.Status = InputStatus.Default;
                            }

                            viewElements.Add(_emailTextField);
                        }
                    }
                    else //PASSWORD FIELD
                    {
                        // The branch depends only on whether _passwordTextField is already
                        // assigned, not on the field name; this class never resets it, so once it
                        // is set every later password input takes the second branch.
                        if (_passwordTextField == null)
                        {
                            _passwordTextField =
                                new MOTextInput
                                {
                                    IsPassword = true,
                                    CanPeek = true,
                                    Text = string.Empty,
                                    HintText = StringUtil.FirstLetterToUpper(input.mName) + (input.mRequired ? "*" : string.Empty),
                                    Margin = new Thickness(20, 0, 20, 0),
                                };

                            if (input.mValueInput != null)
                                _passwordTextField.Text = input.mValueInput;

                            _passwordTextField.TextChanged += (s, e) =>
                            {
                                var mot = (s as MOTextInput);
                                input.mValueInput = mot.Text;
                            };

                            _passwordTextField.BindingContext = input;

                            // Same rule as the login: after a creation attempt a null error means
                            // success and any error means failure, otherwise the default look.
                            _passwordTextField.Status = fromCreateAccount ? input.mError == null ? InputStatus.ValidationPositive : InputStatus.ValidationNegative : InputStatus.Default;

                            viewElements.Add(_passwordTextField);
                        }
                        else //REPEAT PASSWORD FIELD
                        {
                            // Each password input reaching this branch replaces the stored
                            // repeat-password control and is added to the form.
                            _repeatPasswordTextField =
                                new MOTextInput
                                {
                                    IsPassword = true,
                                    CanPeek = true,
                                    Text = string.Empty,
                                    HintText = StringUtil.FirstLetterToUpper(input.mName) + (input.mRequired ? "*" : string.Empty),
                                    Margin = new Thickness(20, 0, 20, 0),
                                };

                            if (input.mValueInput != null)
                                _repeatPasswordTextField.Text = input.mValueInput;

                            _repeatPasswordTextField.TextChanged += (s, e) =>
                            {
                                var mot = (s as MOTextInput);
                                input.mValueInput = mot.Text;
                            };

                            _repeatPasswordTextField.BindingContext = input;

                            // Same validation rule as the first password field.
                            _repeatPasswordTextField.Status = fromCreateAccount ? input.mError == null ? InputStatus.ValidationPositive : InputStatus.ValidationNegative : InputStatus.Default;
                            viewElements.Add(_repeatPasswordTextField);
                        }
                    }
                }
                else if (input.mType == RegistrationFieldType.ASSENT)
                {
                    // Consent errors get a 5-unit bottom margin instead of the negative one used
                    // above text inputs, keeping a gap before the card.
                    if (!string.IsNullOrEmpty(input.mError))
                    {
                        var errorLabel = new Label
                        {
                            TextColor = Common.GetResources<Color>("ColorThemeDanger"),
                            Margin = new Thickness(20, 0, 20, 5),
                            FontSize = Common.GetResources<double>("FontSize16"),
                            Text = input.mError,
                            LineBreakMode = LineBreakMode.WordWrap
                        };
                        viewElements.Add(errorLabel);
                    }

                    var verticalLayout = new StackLayout() { Margin = new Thickness(0, 0, 0, 0) };

                    // Any HTML markup in the name is stripped for the description, and required
                    // consents get " *" with a leading space, unlike the bare "*" on text inputs.
                    var assentSwitchCard = new MOSwitchCard()
                    {
                        Description = StringUtil.FirstLetterToUpper(HtmlCleaner.StripHTML(input.mName)) + (input.mRequired ? " *" : string.Empty),
                    };

                    // Only a consent whose name contains the constant, compared without case, gets
                    // a tappable description that calls the view model's LabelTapped.
                    if (input.mName.ToLower().Contains(HARDCODED_TOS_LINK_ASSENT.ToLower()))
                    {
                        var descriptionTap = new TapGestureRecognizer();
                        descriptionTap.Tapped += (s, e) => _viewModelCasted.LabelTapped();
                        assentSwitchCard.DescriptionTap = descriptionTap;
                    }

                    assentSwitchCard.IsOnlyTittleSwitch = true;

                    assentSwitchCard.Margin = new Thickness(16, 10, 16, 0);
                    assentSwitchCard.BindingContext = input;
                    // The handler is attached before the initial state is set, and each toggle
                    // stores the new state on the field so it survives the next rebuild.
                    assentSwitchCard.ToggleChangedEvent += v => input.mValueAssent = v;
                    assentSwitchCard.Toggled = input.mValueAssent;
                    assentSwitchCard.DescLabelForSwitchOnly.Margin = new Thickness(16, 16, 8, 16);
                    assentSwitchCard.MinimumHeightRequest = 80;

                    verticalLayout.Children.Add(assentSwitchCard);
                    viewElements.Add(verticalLayout);
                }
            }

            // The button runs the view model's CreateButtonCommand, the only way this form
            // submits.
            var createButton =
                new MOButton
                {
                    Margin = new Thickness(20),
                    Text = Str.vRVPNextVeryficationButtonContent.Value(),
                    Command = _viewModelCasted.CreateButtonCommand,
                    Style = Common.GetResources<Style>("AccentStyle"),
                };

            viewElements.Add(createButton);

            return viewElements;
        }

        /// <summary>
        /// Empties the text of every password input placed directly in the registration layout and
        /// leaves the other fields untouched.
        /// </summary>
        internal void RemovePasswords()
        {
            foreach (var view in vRVPRegistrationContent.Children)
            {
                if (view is MOTextInput && (view as MOTextInput).IsPassword)
                    (view as MOTextInput).Text = string.Empty;
            }
        }

        /// <summary>
        /// Hands the first step's text to the view model; senders that are not MOTextInput are
        /// ignored.
        /// </summary>
        private void MOTextInput_OnTextChangedFirstStep(object sender, EventArgs e)
        {
            var mtf = sender as MOTextInput;
            if (mtf != null)
            {
                var text = mtf.Text;
                _viewModelCasted.MOTextInput_TextChanged_FirstStep(text);
            }
        }

        /// <summary>
        /// Same as the first step handler, but forwards to the second step's text handler.
        /// </summary>
        private void MOTextInput_OnTextChangedSecondStep(object sender, EventArgs e)
        {
            var mtf = sender as MOTextInput;
            if (mtf != null)
            {
                var text = mtf.Text;
                _viewModelCasted.MOTextInput_TextChanged_SecondStep(text);
            }
        }

        /// <summary>
        /// Pressing the keyboard's completion key acts like the Next button, but only while the
        /// view model reports the first step as ready.
        /// </summary>
        private void OnRegistrationNumberBoxCompleted(object sender, EventArgs e)
        {
            if (_viewModelCasted.IsRVPButtonNextStep1IsEnabled)
            {
                _viewModelCasted.NextVeryficationButtonCommand.Execute(null);
            }
        }

        /// <summary>
        /// Same as the first step, gated by the second step's enable flag, and runs the same Next
        /// command.
        /// </summary>
        private void OnRegistrationAuthBoxCompleted(object sender, EventArgs e)
        {
            if (_viewModelCasted.IsRVPButtonNextStep2IsEnabled)
            {
                _viewModelCasted.NextVeryficationButtonCommand.Execute(null);
            }
        }
    }
}
