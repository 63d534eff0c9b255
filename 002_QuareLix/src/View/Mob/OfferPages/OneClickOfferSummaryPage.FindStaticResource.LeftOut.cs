// From OneClickOfferSummaryPage.4.xaml.cs (first commit; now
// OneClickOfferSummaryPage.TitleValueRowTemplate.cs), unchanged; left out of the build: a second
// FindStaticResource with the same parameters as OneClickOfferSummaryPage.SubtitleRowTemplate.cs's, the
// one built.
namespace QuareLix.View.Mob.OfferPages
{
	public partial class OneClickOfferSummaryPage : BaseContentPage
	{
		/// <summary>
		/// Page resources win over application ones; returns null when neither has the key.
		/// </summary>
		object FindStaticResource(string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue(key, out value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null
				&& Application.Current.Resources.TryGetValue(key, out value))
				return value;
			return null;
		}
	}
}
