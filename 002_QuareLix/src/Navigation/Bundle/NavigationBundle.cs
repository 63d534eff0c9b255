/*
 * Empty abstract base, so NavigateAsync accepts any bundle subclass, or null.
 */
namespace QuareLix.Navigation.Bundle
{
	public abstract class NavigationBundle
	{
	}
}
