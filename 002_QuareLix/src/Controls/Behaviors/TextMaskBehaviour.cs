/*
 * Formats text in a MOTextInput to a mask: each mask character other than the Sign placeholder is
 * a literal that is stored by its index. On every text change, those literals are inserted
 * wherever the typed text lacks them. Input longer than the mask loses its last character. Setting
 * Mask or Sign rebuilds the literal table, so either can change while attached.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuareLix.Controls.Behaviors
{
	public class TextMaskBehaviour : Behavior<MOTextInput>
	{
		char _sign = 'X';
		/// <summary>
		/// Maps each mask index to the literal it requires; null when Mask is null or empty, which
		/// turns formatting off.
		/// </summary>
		IDictionary<int, char> _positions;

		string _mask;

		public string Mask
		{
			get
			{
				return _mask;
			}

			set
			{
				if (_mask != value)
				{
					_mask = value;
					SetPositions();
				}
			}
		}

		public char Sign
		{
			get
			{
				return _sign;
			}

			set
			{
				if (_sign != value)
				{
					_sign = value;
					SetPositions();
				}
			}
		}

		protected override void OnAttachedTo(MOTextInput entry)
		{
			entry.TextChanged += OnEntryTextChanged;
			base.OnAttachedTo(entry);
		}

		protected override void OnDetachingFrom(MOTextInput entry)
		{
			entry.TextChanged -= OnEntryTextChanged;
			base.OnDetachingFrom(entry);
		}

		void SetPositions()
		{
			if (string.IsNullOrEmpty(Mask))
			{
				_positions = null;
				return;
			}

			var maskCharacters = new Dictionary<int, char>();

			for (int i = 0; i < Mask.Length; i++)
			{
				if (Mask[i] != Sign)
				{
					maskCharacters.Add(i, Mask[i]);
				}
			}

			_positions = maskCharacters;
		}

		void OnEntryTextChanged(object sender, TextChangedEventArgs args)
		{
			var entry = sender as MOTextInput;

			var text = entry.Text;

			if (string.IsNullOrWhiteSpace(text) || _positions == null)
			{
				return;
			}

			if (text.Length > _mask.Length)
			{
				// prevent users from typing more than the given mask allows
				entry.Text = text.Remove(text.Length - 1);
				return;
			}

			// With mask "XX-XX" and text "123", index 2 needs '-' but holds '3', so '-' is
			// inserted, giving "12-3".
			foreach (var keyValuePair in _positions)
			{
				if (text.Length >= keyValuePair.Key + 1)
				{
					var value = keyValuePair.Value.ToString();
					if (text.Substring(keyValuePair.Key, 1) != value)
					{
						text = text.Insert(keyValuePair.Key, value);
					}
				}
			}

			// Setting Text raises TextChanged again, so it is assigned only when a literal was
			// actually inserted.
			if (entry.Text != text)
			{
				entry.Text = text;
			}
		}
	}
}
