using System.Windows.Input;
using Xamarin.Forms;

namespace QuareLix.Controls.Effects
{
    /// <summary>
    /// Attached gesture commands of dashboard tiles. Tap and pan run through Forms recognizers;
    /// long press is kept for a platform that reports it.
    /// </summary>
    public static class Gesture
    {
        public static readonly BindableProperty TapCommandProperty = BindableProperty.CreateAttached("TapCommand", typeof(ICommand), typeof(Gesture), null, propertyChanged: OnTapCommandChanged);
        /// <summary>
        /// Long press and long-press-finished have no change handler, so setting them adds no
        /// recognizer here.
        /// </summary>
        public static readonly BindableProperty LongPressCommandProperty = BindableProperty.CreateAttached("LongPressCommand", typeof(ICommand), typeof(Gesture), null);
        public static readonly BindableProperty LongPressFinishedCommandProperty = BindableProperty.CreateAttached("LongPressFinishedCommand", typeof(ICommand), typeof(Gesture), null);
        public static readonly BindableProperty PanCommandProperty = BindableProperty.CreateAttached("PanCommand", typeof(ICommand), typeof(Gesture), null, propertyChanged: OnPanCommandChanged);

        public static void SetTapCommand(BindableObject view, ICommand value) => view.SetValue(TapCommandProperty, value);

        public static void SetLongPressCommand(BindableObject view, ICommand value) => view.SetValue(LongPressCommandProperty, value);

        public static void SetLongPressFinishedCommand(BindableObject view, ICommand value) => view.SetValue(LongPressFinishedCommandProperty, value);

        public static void SetPanCommand(BindableObject view, ICommand value) => view.SetValue(PanCommandProperty, value);

        private static void OnTapCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null command, or a target that is not a View, adds nothing.
            if (bindable is Xamarin.Forms.View view && newValue is ICommand command)
            {
                view.GestureRecognizers.Add(new TapGestureRecognizer { Command = command });
            }
        }

        private static void OnPanCommandChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Xamarin.Forms.View view && newValue is ICommand command)
            {
                var pan = new PanGestureRecognizer();
                // The command gets the PanUpdatedEventArgs of every update, whether started,
                // running, completed or canceled. It runs without a CanExecute check, so it must
                // sort out the phases itself.
                pan.PanUpdated += (sender, args) => command.Execute(args);
                view.GestureRecognizers.Add(pan);
            }
        }
    }
}
