/*
 * Carries one CategoryTile to the page being opened; it cannot be changed after construction.
 */
using QuareLix.Tiles;

namespace QuareLix.Navigation.Bundle
{
	public class CategoryBundle : NavigationBundle
	{
		public CategoryTile Category { get; private set; }

		public CategoryBundle(CategoryTile category)
		{
			Category = category;
		}
    }
}
