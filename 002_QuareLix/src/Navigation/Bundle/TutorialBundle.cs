/*
 * Tells a tutorial page which TutorialType to show; the value is fixed.
 */
using QuareLix.DataModel;

namespace QuareLix.Navigation.Bundle
{
	public class TutorialBundle : NavigationBundle
	{
		public TutorialType TutorialType { get; private set; }

		public TutorialBundle(TutorialType type)
		{
			TutorialType = type;
		}
	}
}
