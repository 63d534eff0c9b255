/*
 * Picks the DataTemplate for a dashboard tile from its TileType. The templates are set as
 * properties, typically from XAML, and each TileType case returns its matching template. Items
 * that are not a SquareEntry get null. A template property that was never set also gives null,
 * which leaves that tile without a layout.
 */
using QuareLix.Controls;
using System;
using Xamarin.Forms;

namespace QuareLix.Utils.Selectors
{
	public class DashboardTileTemplateSelector : DataTemplateSelector
	{
		public DataTemplate ProgressTileTemplate { get; set; }
		public DataTemplate BigIconWithTextTemplate { get; set; }
		public DataTemplate ValueUpValueDownTemplate { get; set; }
		public DataTemplate ValueUpIconDownTemplate { get; set; }
		public DataTemplate BigIconWithTextAndValueTemplate { get; set; }
		public DataTemplate IconInTheMiddleTemplate { get; set; }
		public DataTemplate RechargeTemplate { get; set; }

		/// <summary>
		/// Covers every TileType handled here; adding a TileType without a case makes this method
		/// throw for that tile.
		/// </summary>
		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			SquareEntry entry = item as SquareEntry;

			if (entry == null)
			{
				return null;
			}

			switch (entry.Type)
			{
				case Enums.TileType.Progress:
					{
						return ProgressTileTemplate;
					}
				case Enums.TileType.BigIconWithText:
					{
						return BigIconWithTextTemplate;
					}
				case Enums.TileType.ValueUpValueDown:
					{
						return ValueUpValueDownTemplate;
					}
				case Enums.TileType.ValueUpIconDown:
					{
						return ValueUpIconDownTemplate;
					}
				case Enums.TileType.BigIconWithTextAndValue:
					{
						return BigIconWithTextAndValueTemplate;
					}
				case Enums.TileType.IconInTheMiddle:
					{
						return IconInTheMiddleTemplate;
					}
				case Enums.TileType.RechargeTemplate:
					{
						return RechargeTemplate;
					}
				default:
					{
						// An unmatched TileType throws a plain Exception while the list is being
						// laid out, so the default case is reached only for tile types with no
						// matching case.
						throw new Exception("Unknown tile template");
					}
			}
		}
	}
}
