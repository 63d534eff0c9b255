/*
 * Chooses PhotoTemplate for invoice detail lines that carry a UserAvatar and OnlyTxtTemplate for
 * all others.
 */
using Xamarin.Forms;

namespace QuareLix.Utils.Selectors
{
	public class InvoiceDataTemplateSelector : DataTemplateSelector
	{
		public DataTemplate PhotoTemplate { get; set; }
		public DataTemplate OnlyTxtTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			// The cast throws InvalidCastException for an item of any other type.
			if (((Tiles.ItemSecondTileInvoiceDetLines)item).UserAvatar != null)
			{ return PhotoTemplate; }
			return OnlyTxtTemplate;
		}
	}
}
