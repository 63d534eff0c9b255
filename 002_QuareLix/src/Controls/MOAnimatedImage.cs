/*
 * An image that reacts to a tap by awaiting AnimationHelper.AnimateTouch on itself. When that
 * finishes, it executes TapCommand with a null parameter, and if no command is set the tap does
 * nothing more.
 */
using System;
using Xamarin.Forms;
using QuareLix.Utils;
using System.Windows.Input;

namespace QuareLix.Controls
{
    public class MOAnimatedImage : ThemedImage
    {
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(
            "TapCommand",
            typeof(ICommand),
            typeof(MOAnimatedImage),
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
        /// The getter builds a new Command on every read. The constructor reads it only once, so
        /// exactly one instance is attached to the tap recognizer.
        /// </summary>
        private ICommand TransitionCommand => new Command(async () =>
        {
            await AnimationHelper.AnimateTouch(this);
            TapCommand?.Execute(null);
        });

        public MOAnimatedImage()
        {
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = TransitionCommand
            });
        }
    }
}
