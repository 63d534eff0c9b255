/*
 * Extends the Xamarin.Forms Entry with extra bindable state and a keyboard action. The bindable
 * state is a read-only flag, letter spacing and a string tag, all two-way by default. It also adds
 * two events, each raised only when its matching public method is called. The control itself only
 * stores these values and does not act on them. Code that wants the completion or select-all
 * behaviour must call CallCompleted or SelectAllText.
 */
using System;
using Xamarin.Forms;

namespace QuareLix.Controls
{
    public class MOEntry : Entry
    {
        public static readonly BindableProperty IsReadOnlyProperty = BindableProperty.Create(
            propertyName: "IsReadOnly",
            returnType: typeof(bool),
            declaringType: typeof(MOEntry),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty LetterSpacingProperty = BindableProperty.Create(
            propertyName: "LetterSpacing",
            returnType: typeof(int),
            declaringType: typeof(MOEntry),
            defaultValue: 0,
            defaultBindingMode: BindingMode.TwoWay);

        public static readonly BindableProperty TagProperty = BindableProperty.Create(
            propertyName: "Tag",
            returnType: typeof(string),
            declaringType: typeof(MOEntry),
            defaultValue: string.Empty,
            defaultBindingMode: BindingMode.TwoWay);


        private KeyboardAction _requestedKeyboardAction;

        /// <summary>
        /// Declared with new, so it hides Entry.Completed. Handlers attached through an MOEntry
        /// reference get this event, which only CallCompleted raises. Handlers attached through an
        /// Entry reference still get the base event.
        /// </summary>
        public new event EventHandler Completed;
        public event EventHandler SelectAllTextEvent;

        public Action<bool> SetTabStop { get; set; }

        public KeyboardAction RequestedKeyboardAction
        {
            get { return _requestedKeyboardAction; }
            // This is a plain field, not a bindable property, so PropertyChanged is raised on
            // every set, even when the value is unchanged.
            set
            {
                _requestedKeyboardAction = value;
                OnPropertyChanged("RequestedKeyboardAction");
            }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }

        public int LetterSpacing
        {
            get { return (int)GetValue(LetterSpacingProperty); }
            set { SetValue(LetterSpacingProperty, value); }
        }

        public string Tag
        {
            get { return (string)GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        public void CallCompleted()
        {
            Completed?.Invoke(this, new EventArgs());
        }

        public void SelectAllText()
        {
            SelectAllTextEvent?.Invoke(this, new EventArgs());
        }
    }
}
