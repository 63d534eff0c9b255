/*
 * Section holds child sections and repeater entries and passes the section list to one bound
 * handler.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuareLix.ViewModels
{
	public partial class Section : SectionItem
	{
		#region ALLOCS

		protected readonly List<Section> _sections = new List<Section>();
		protected readonly List<ISectionItem> _repeaterEntries = new List<ISectionItem>();
		protected SectionHandler _sectionHandler;

		#endregion

		#region COMMANDS

		/// <summary>
		/// Binds only when no handler is bound and the new handler is non-null, then calls it at
		/// once with the list itself. Later binds are ignored until Unbind is called.
		/// </summary>
		public void BindSectionHandler(SectionHandler handler)
        {
            if ((null == _sectionHandler) &&
                (null != handler))
            {
                _sectionHandler = handler;
                _sectionHandler(_sections);
            }
        }
        public void UnbindSectionHandler(SectionHandler handler)
        {
            if (handler == _sectionHandler)
            {
                _sectionHandler = null;
            }
        }

        #endregion

		#region DATA
		public override Task<bool> RefreshAsync()
        {           

            // The false here is only the state object; SetResult supplies the completed false
            // result.
            var result = new TaskCompletionSource<bool>(false);
            result.SetResult(false);

            return result.Task;
        }


        #endregion

    }
}
