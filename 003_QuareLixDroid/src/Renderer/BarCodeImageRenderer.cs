/*
 * Shows a Xamarin.Forms BarCodeImage on Android as an ImageView that holds a bitmap made by ZXing
 * from the element's TextToConvert. When an element is attached, the ImageView is created once. If
 * the element is visible, it then gets either a QR code or a Code 128 barcode, chosen by
 * BarcodeType. Later changes to TextToConvert redraw the bitmap through OnElementPropertyChanged.
 * Both generators size the bitmap from the screen width in pixels. They return null for empty text
 * or when encoding throws, and that null is passed to SetImageBitmap as is.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using QuareLix.Controls;
using QuareLix.Droid.Renderer;
using QuareLix.Utils;
using Xamarin.Forms.Platform.Android;
using ZXing;
using ZXing.Common;
using ZXing.Mobile;

[assembly: Xamarin.Forms.ExportRenderer(typeof(QuareLix.Controls.BarCodeImage), typeof(QuareLix.Droid.Renderer.BarCodeImageRenderer))]
namespace QuareLix.Droid.Renderer
{
    public class BarCodeImageRenderer : ViewRenderer<BarCodeImage, ImageView>
    {
        public BarCodeImageRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<BarCodeImage> e)
        {
            base.OnElementChanged(e);

            // The ImageView is created only on the first attach. Later element swaps reuse the
            // existing Control and only redraw the bitmap.
            if (Control == null && e.NewElement != null)
            {
                var imageView = new ImageView(Context);
                SetNativeControl(imageView);
            }
            if (e.NewElement != null && Control != null)
            {
                // IsVisible is checked only here, on attach. The TextToConvert handler below
                // redraws whatever the visibility.
                if (e.NewElement.IsVisible)
                {
                    // Any BarcodeType other than QRCode falls through to Code 128.
                    if (e.NewElement.BarcodeType == BarcodeType.QRCode)
                    {
                        Control.SetImageBitmap(GetQrCodeImage(e.NewElement.TextToConvert));
                    }
                    else
                    {
                        Control.SetImageBitmap(GetBarCodeImage(e.NewElement.TextToConvert));
                    }
                }
            }
        }

        private Bitmap GetQrCodeImage(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    // Makes a square bitmap as wide as the screen. For example, a 1080 px wide
                    // display gives a 1080 x 1080 QR code.
                    var barcodeWriter = new BarcodeWriter
                    {
                        Format = BarcodeFormat.QR_CODE,
                        Options = new EncodingOptions
                        {
                            Height = Context.Resources.DisplayMetrics.WidthPixels,
                            Width = Context.Resources.DisplayMetrics.WidthPixels
                        }
                    };

                    if (barcodeWriter != null)
                    {
                        return barcodeWriter.Write(value);
                    }
                }
                catch (Exception e)
                {
                    // The exception is only logged, and control falls through to the null return
                    // below.
                    Log.e(this, "Error while creating qrcode", e);
                }
            }

            return null;
        }

        private Bitmap GetBarCodeImage(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                try
                {
                    // The height is a third of the screen width, using integer division. For
                    // example, 1080 px gives a 1080 x 360 barcode, and 1000 px gives 1000 x 333.
                    var barcodeWriter = new BarcodeWriter
                    {
                        Format = BarcodeFormat.CODE_128,
                        Options = new EncodingOptions
                        {
                            Height = Context.Resources.DisplayMetrics.WidthPixels / 3,
                            Width = Context.Resources.DisplayMetrics.WidthPixels
                        }
                    };

                    if (barcodeWriter != null)
                    {
                        return barcodeWriter.Write(value);
                    }
                }
                catch (Exception e)
                {
                    Log.e(this, "Error while creating barcode", e);
                }
            }

            return null;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;

            switch(propertyName)
            {
                // The literal must match the bindable property's name exactly. A matching change
                // is handled here and is not passed on to the base renderer.
                case "TextToConvert":
                    if (Element.BarcodeType == BarcodeType.QRCode)
                    {
                        Control.SetImageBitmap(GetQrCodeImage(Element.TextToConvert));
                    }
                    else
                    {
                        Control.SetImageBitmap(GetBarCodeImage(Element.TextToConvert));
                    }
                    break;
                // All other properties, such as BarcodeType or IsVisible, go only to the base
                // renderer and do not regenerate the bitmap.
                default:
                    base.OnElementPropertyChanged(sender, e);
                    break;
            }
        }
    }
}
