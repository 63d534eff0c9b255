using FFImageLoading.Forms;
using QuareLix.Controls;
using QuareLix.Controls.DashboardControls;
using QuareLix.View.MOTemplates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.View.CommonPages
{
    public partial class DashboardPage : MODashPage
    {
		DataTemplate LoadProgressTileTemplate()
		{
			// InputTransparent keeps touches from reaching the tile.
			return new DataTemplate(() => WrapTile(new MODashCircleTile
			{
				InputTransparent = true
			}));
		}

		DataTemplate LoadBigIconWithTextTemplate()
		{
			return new DataTemplate(() => WrapTile(new MODashBigIconWithText
			{
				InputTransparent = true
			}));
		}

		DataTemplate LoadValueUpValueDownTemplate()
		{
			return new DataTemplate(() => WrapTile(new MODashValueUpValueDown
			{
				InputTransparent = true
			}));
		}

		DataTemplate LoadValueUpIconDownTemplate()
		{
			return new DataTemplate(() => WrapTile(new MODashValueUpIconDown
			{
				InputTransparent = true
			}));
		}

		DataTemplate LoadBigIconWithTextAndValueTemplate()
		{
			return new DataTemplate(() => WrapTile(new MODashBigIconWithTextAndValue
			{
				InputTransparent = true
			}));
		}

		DataTemplate LoadIconInTheMiddleTemplate()
		{
			return new DataTemplate(() => WrapTile(new MODashIconInTheMiddle
			{
				InputTransparent = true
			}));
		}

		DataTemplate LoadRechargeTemplate()
		{
			return new DataTemplate(() => WrapTile(new MODashRechargeTemplateTile
			{
				InputTransparent = true
			}));
		}

		static Grid WrapTile(Xamarin.Forms.View tile)
		{
			// The "." path binds to the BindingContext itself, so each tile's Entry is the whole
			// data item the template is applied to, not one of its properties. (A Binding with no
			// path throws while the tile has no BindingContext yet.)
			tile.SetBinding(DashTileBase.EntryProperty, new Binding("."));
			// The tile sits in a fresh Grid for every item, because the DataTemplate factory runs
			// once per item and a view cannot have two parents.
			var grid = new Grid();
			grid.Children.Add(tile);
			return grid;
		}
	}
}
