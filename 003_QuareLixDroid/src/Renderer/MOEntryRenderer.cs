/*
 * Strips the native entry of its background, padding and margins, and keeps its font, keyboard
 * action button, disabled text color and letter spacing in step with an MOEntry. On attach it
 * subscribes to the editor action, the app theme change event and the entry's select-all request,
 * then applies the current settings. Later property changes reapply only the setting they affect.
 * The typeface switches between a bundled asset font for empty text and the view's earlier
 * typeface once text exists. Editor actions can unfocus the entry and report completion back to
 * the element.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using QuareLix.Controls;
using QuareLix.Droid.Impl;
using QuareLix.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using FormsEditText = Xamarin.Forms.Platform.Android.FormsEditText;
using KeyboardAction = QuareLix.Controls.KeyboardAction;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.MOEntry), typeof(QuareLix.Droid.Renderer.MOEntryRenderer))]
namespace QuareLix.Droid.Renderer
{
    internal class MOEntryRenderer : EntryRenderer
    {
        /// <summary>
        /// Typeface the native control had before the asset font was applied; UpdateTypeFace
        /// restores it while the text is non-empty.
        /// </summary>
        private Typeface _typeFace;

        public MOEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                Control.Background = null;
                Control.EditorAction += OnEditorAction;
                UpdateKeyboardAction();
                UpdateTextColorHack();
                _typeFace = Control.Typeface;
                Control.Typeface = Typeface.CreateFromAsset(Context.Assets, "Fonts/HelvNeue55_W1G.ttf");
                // Removing before adding keeps at most one theme subscription from this renderer
                // when OnElementChanged runs again.
                App.OnCurrentThemeChangedEvent -= UpdateTextColorHack;
                App.OnCurrentThemeChangedEvent += UpdateTextColorHack;
                var moEntry = e.NewElement as MOEntry;
                if (moEntry != null)
                {
                    moEntry.SelectAllTextEvent += SelectAll;
                }
                
                UpdateLetterSpacing();
            }

            // Runs on first attach; on that path the SansSerif assignment below replaces the asset
            // font set above, while _typeFace still holds the font captured before either.
            if (e.OldElement == null)
            {
                Control.Background = null;
                // Margins are copied from the control's current layout parameters and zeroed, and
                // the same object is given to both the renderer and the control.
                var layoutParams = new ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                layoutParams.SetMargins(0, 0, 0, 0);
                LayoutParameters = layoutParams;
                Control.LayoutParameters = layoutParams;
                Control.SetPadding(0, 0, 0, 0);
                SetPadding(0, 0, 0, 0);

                Control.Typeface = Typeface.SansSerif;
            }
        }

        /// <summary>
        /// Handler for the entry's select-all request: requests focus, then selects the whole text,
        /// and does nothing once the control is gone.
        /// </summary>
        private void SelectAll(object sender, EventArgs eventArgs)
        {
            if (Control == null)
            {
                return;
            }
            Control.RequestFocus();    
            Control.SelectAll();
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control == null)
            {
                return;
            }

            switch (e.PropertyName)
            {
                case "IsPassword":
                {
                    UpdateTypeFace(Element.Text);
                    if (Element.IsPassword)
                    {
                        Control.TransformationMethod = new PasswordTransformationMethod();
                    }
                    else
                    {
                        Control.TransformationMethod = new SingleLineTransformationMethod();
						
                        // The check reads the input type's text form for ClassNumber, so numeric
                        // inputs keep their class; other entries get the visible-password
                        // variation.
                        if(!Control.InputType.ToString().Contains("ClassNumber"))
                            Control.SetRawInputType(InputTypes.TextVariationVisiblePassword);
						
                        // disable autocomplete suggestions
                        Control.InputType = Control.InputType | InputTypes.TextFlagNoSuggestions;
                    }

                    return;
                }
                case "IsEnabled":
                    UpdateTextColorHack();
                    return;
                case "RequestedKeyboardAction":
                    UpdateKeyboardAction();
                    return;
                case "Text":
                    UpdateTypeFace(Element.Text);
                    return;
                case "LetterSpacing":
                    UpdateLetterSpacing();
                    return;
                
            }
        }

        /// <summary>
        /// Null or empty text shows the bundled asset font; any other text restores the typeface
        /// captured in OnElementChanged. Example: clearing the field switches to the asset font,
        /// and typing one character switches back.
        /// </summary>
        private void UpdateTypeFace(string text)
        {
            if (Element != null)
            {
                Control.Typeface = string.IsNullOrEmpty(text)? Typeface.CreateFromAsset(Context.Assets, "Fonts/HelvNeue55_W1G.ttf") : _typeFace;    
            }
        }

        /// <summary>
        /// Maps the requested keyboard action to the IME button: Done shows "Go", Next shows
        /// "Next", and Go or unhandled values fall through to "Done". A non-MOEntry element
        /// leaves ImeOptions untouched.
        /// </summary>
        private void UpdateKeyboardAction()
        {
            var me = Element as MOEntry;
            if (me != null)
            {
                switch (me.RequestedKeyboardAction)
                {
                    case KeyboardAction.Go:
                        break;
                    case KeyboardAction.Done:
                        Control.ImeOptions = ImeAction.Go;
                        return;
                    case KeyboardAction.Next:
                        Control.ImeOptions = ImeAction.Next;
                        return;
                    default:
                        Log.d(this, "Unhandled action: " + me.RequestedKeyboardAction);
                        break;
                }
            }
            else
            {
                if (Element != null)
                {
                    Log.e(this, "Use MOEntry for this renderer; given: " + Element.GetType());
                }
                return;
            }
            Control.ImeOptions = ImeAction.Done;
        }

        /// <summary>
        /// Applies the element's TextColor only while the entry is disabled; an enabled entry's
        /// color is left to the base renderer. Called on attach, on IsEnabled changes and on every
        /// app theme change.
        /// </summary>
        private void UpdateTextColorHack()
        {
            if (Element != null)
            {
                if (!Element.IsEnabled)
                {
                    if (Control != null)
                    {
                        if (Control != null) Control.SetTextColor(Element.TextColor.ToAndroid());
                    }
                }
            }
        }

        /// <summary>
        /// Any action other than Next removes focus, while Next keeps it; CallCompleted runs for
        /// every MOEntry. A non-MOEntry element gets neither call.
        /// </summary>
        private void OnEditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            if (Control != null)
            {
                var moEditText = Element as MOEntry;
                if (moEditText == null || moEditText.RequestedKeyboardAction != KeyboardAction.Next)
                {
                    moEditText?.Unfocus();
                }

                moEditText?.CallCompleted();
            }
        }

        /// <summary>
        /// Applied only on Lollipop and later; earlier versions keep the default spacing.
        /// </summary>
        private void UpdateLetterSpacing()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                var moEntry = Element as MOEntry;

                if (moEntry == null || Control == null)
                {
                    return;    
                }

               // Divides by 10: a LetterSpacing of 2 becomes 0.2, which Android reads in ems.
               Control.LetterSpacing = (float) moEntry.LetterSpacing / 10;    
            }
        }
    }
}
