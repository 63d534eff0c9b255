/*
 * Keeps RadioButton controls keyed by T so that a selection turns on only the matching button. Add
 * registers each button under its key and routes both the button's OnRadioTapped event and an
 * optional tap recognizer on extra views to Select, which they skip while IsEnabled is false.
 * Select sets every button's RadioState, stores Selected, and raises OnRadioSelectionChanged only
 * when the key differs from the previous one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using QuareLix.Controls;
using Xamarin.Forms;
using RadioButton = QuareLix.Controls.RadioButton;

namespace QuareLix.Helpers
{
    using View = Xamarin.Forms.View;
    public class RadioGroup<T>
    {
        public bool IsEnabled { get; set; } = true;

        private readonly Dictionary<T, RadioButton> _radioButtons = new Dictionary<T, RadioButton>();

        public T Selected { get; private set; }

        public delegate void OnRadioSelectionChangedDelegate(T key);

        public event OnRadioSelectionChangedDelegate OnRadioSelectionChanged;

        public void Add(T key, RadioButton btn, params View[] additionalClickableZone)
        {
            // Dictionary.Add throws on a duplicate key, so each key can be registered only once.
            _radioButtons.Add(key, btn);
            btn.OnRadioTapped += (s, e) =>
            {
                OnRadioTapped(key);
            };

            if (additionalClickableZone != null && additionalClickableZone.Length > 0)
            {
                var tap = new TapGestureRecognizer
                {
                    Command = new Command(() => OnAdditionalViewTapped(key))
                };
                foreach (var item in additionalClickableZone)
                {
                    item.GestureRecognizers.Add(tap);
                }
            }
        }

        void OnAdditionalViewTapped(T key)
        {
            if (!IsEnabled) return;
            Select(key);
        }

        void OnRadioTapped(T key)
        {
            if (!IsEnabled) return;
            Select(key);
        }

        public bool Select(T key, bool suppressEvent = false)
        {
            if (!_radioButtons.ContainsKey(key)) return false;

            foreach (var kv in _radioButtons)
            {
                kv.Value.RadioState = kv.Key.Equals(key);
            }

            // For a value-type T, Selected starts as default, so selecting that default key first
            // raises no event.
            bool radioChanged = Selected == null || !Selected.Equals(key);
            Selected = key;

            if (!suppressEvent && radioChanged)
                OnRadioSelectionChanged?.Invoke(key);

            return true;
        }
    }
}
