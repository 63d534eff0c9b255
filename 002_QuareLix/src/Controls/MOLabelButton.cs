/*
 * A label that acts as a button. On a tap it awaits AnimationHelper.AnimateLabelColor with itself
 * and TapTextColor, then executes TapCommand with a null parameter if a command is set.
 */
using System;
using System.Windows.Input;
using QuareLix.Utils;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class MOLabelButton : Label
    {
        /// <summary>
        /// The default color is looked up only once, when the static field is initialized, using
        /// the key ColorThemeOrange. Later changes to that resource do not change this default.
        /// </summary>
        public static readonly BindableProperty TapTextColorProperty = BindableProperty.Create(
            "TapTextColor",
            typeof(Color),
            typeof(MOLabelButton),
            defaultValue: Common.GetResources<Color>("ColorThemeOrange"),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: null,
            validateValue: null
        );

        public Color TapTextColor
        {
            get => (Color)GetValue(TapTextColorProperty);
            set => SetValue(TapTextColorProperty, value);
        }

        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(
            "TapCommand",
            typeof(ICommand),
            typeof(MOLabelButton),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: null,
            validateValue: null
        );

        public ICommand TapCommand
        {
            get => (ICommand)GetValue(TapCommandProperty);
            set => SetValue(TapCommandProperty, value);
        }


        /// <summary>
        /// The command runs only after the color call has been awaited. As in MOAnimatedImage, each
        /// read of this getter builds a new Command, and the constructor reads it once.
        /// </summary>
        private ICommand TransitionCommand => new Command(async () =>
        {
            await AnimationHelper.AnimateLabelColor(this, TapTextColor);
            TapCommand?.Execute(null);
        });


        public MOLabelButton()
        {
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = TransitionCommand
            });
        }
    }
}
