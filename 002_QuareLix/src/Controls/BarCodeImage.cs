/*
 * A Xamarin.Forms view that carries two bindable properties, a BarcodeType and a TextToConvert
 * string. Each CLR property reads and writes its BindableProperty through GetValue/SetValue. Each
 * property's changed callback assigns the new value back through that CLR property when the old
 * and new objects differ.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    public class BarCodeImage : View
    {
        public BarcodeType BarcodeType
        {
            get
            {
                return (BarcodeType)GetValue(BarcodeTypeProperty);
            }
            set
            {
                SetValue(BarcodeTypeProperty, value);
            }
        }

        private static void OnBarcodeTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                (bindable as BarCodeImage).BarcodeType = (BarcodeType)newValue;
            }
        }

        /// <summary>
        /// Defaults to BarcodeType.BarCode. OneWay means bindings flow only from source to view. No
        /// validation callback is given, so any BarcodeType value is stored.
        /// </summary>
        public static readonly BindableProperty BarcodeTypeProperty = BindableProperty.Create(nameof(BarcodeType),
                                                                                   typeof(BarcodeType),
                                                                                   typeof(BarCodeImage),
                                                                                   BarcodeType.BarCode,
                                                                                   BindingMode.OneWay,
                                                                                   null,
                                                                                   OnBarcodeTypeChanged
                                                                                  );
        /// <summary>
        /// The getter only casts, so an explicitly set null comes back as null rather than the
        /// empty-string default.
        /// </summary>
        public string TextToConvert
        {
            get
            {
                return (string)GetValue(TextToConvertProperty);
            }
            set
            {
                SetValue(TextToConvertProperty, value);
            }
        }
        /// <summary>
        /// This runs after the stored value has already changed and is given both values as plain
        /// objects.
        /// </summary>
        private static void OnTextToConvertChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                (bindable as BarCodeImage).TextToConvert = (string)newValue;
            }
        }
        /// <summary>
        /// Defaults to an empty string, not null. TwoWay lets a value set on the view flow back to
        /// a bound source as well as from it.
        /// </summary>
        public static readonly BindableProperty TextToConvertProperty = BindableProperty.Create(nameof(TextToConvert),
                                                                                   typeof(string),
                                                                                   typeof(BarCodeImage),
                                                                                   string.Empty,
                                                                                   BindingMode.TwoWay,
                                                                                   null,
                                                                                   OnTextToConvertChanged
                                                                                  );
    }
}
