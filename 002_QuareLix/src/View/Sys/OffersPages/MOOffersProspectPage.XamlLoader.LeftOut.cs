// From MOOffersProspectPage.2.xaml.cs (first commit; now MOOffersProspectPage.OfferItemView.cs),
// unchanged; left out of the build: a copy of the XAML build's generated loader, which the build writes
// itself; it sets FabSpace, which the page lacks.
#pragma warning disable 1591

namespace QuareLix.View.Sys.OffersPages
{
	public partial class MOOffersProspectPage : global::QuareLix.View.BaseContentPage
	{
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		private void __InitComponentRuntime() {
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(MOOffersProspectPage));
			this.BottomListView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::QuareLix.Controls.NativeListView>(this, "BottomListView");
			this.FabSpace = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(this, "FabSpace");
		}
	}
}

#pragma warning restore 1591
