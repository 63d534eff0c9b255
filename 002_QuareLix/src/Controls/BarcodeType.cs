/*
 * Distinguishes linear barcodes from QR codes, using the explicit values one and two.
 */
namespace QuareLix.Controls
{
    public enum BarcodeType
    {
        BarCode = 0x0001,
        QRCode = 0x0002,
    }
}
