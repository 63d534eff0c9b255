/*
 * Section constructors: the bool overload chains to the parameterless one, then records IsLoading.
 */
using QuareLix.Services;
using QuareLix.ViewModels.MainTab;

namespace QuareLix.ViewModels
{
	public partial class Section
	{

        #region CONSTRUCTOR

		public Section()
		{
		}

		public bool IsLoading { get; set; }

		public Section(bool isLoading)
            : this()
        {
			this.IsLoading = isLoading;
        }

		#endregion
    }

}
