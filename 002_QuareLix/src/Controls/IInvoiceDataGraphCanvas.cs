/*
 * Contract that lets an invoice graph canvas be told its dataset changed.
 */
namespace QuareLix.Controls
{
    public interface IInvoiceDataGraphCanvas
    {
        void OnDatasetChanged();
    }
}
