/*
 * Describes one selectable language for a language list, built from a CultureInfo by FromCulture.
 */
using System.Globalization;
using QuareLix.Mvvm;
using QuareLix.Utils;

namespace QuareLix.Model.Localization
{
    public class LocaleModel : BindableBase
    {
        private bool _isSelected;

        public string Id { get; set; }

        public string Title { get; set; }

        public string EnglishName { get; set; }

        public string ImageSource { get; set; }

        /// <summary>
        /// Unlike the other properties, changes go through SetProperty from the bindable base
        /// class.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        /// <summary>
        /// Id and ImageSource both derive from the two-letter code, e.g. Polish gives "pl" and
        /// "PL"; EnglishName is left empty for English cultures.
        /// </summary>
        public static LocaleModel FromCulture(CultureInfo culture)
        {
            return new LocaleModel()
            {
                Id = culture.TwoLetterISOLanguageName,
                Title = StringUtil.FirstLetterToUpper(culture.NativeName),
                EnglishName = culture.TwoLetterISOLanguageName != "en" ? culture.EnglishName : string.Empty,
                ImageSource = culture.TwoLetterISOLanguageName.ToUpper(),
            };
        }
    }
}
