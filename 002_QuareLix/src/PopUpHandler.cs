using System.Collections.Generic;
using System.Threading.Tasks;

using QuareLix.Controls;
using QuareLix.Navigation;

namespace QuareLix
{
    /// <summary>
    /// Singleton that shows queued popups one at a time; the queues are static, so every caller
    /// shares them regardless of instance.
    /// </summary>
    public sealed class PopUpHandler
    {
        #region Constructors

        /// <summary>
		/// Default constructor
		/// </summary>
        PopUpHandler() { }

        #endregion Constructors

        #region Public Properties

		public static Queue<MOPopUp> MOPopUpsQueue
		{
			get
			{
				// Created lazily on first access; this null check has no lock, unlike Instance.
				return _moPopUpsQueue ?? (_moPopUpsQueue = new Queue<MOPopUp>());
			}
		}

		public static Queue<PopUpView> ViewPopUpsQueue
		{
			get
			{
				return _viewPopUpsQueue ?? (_viewPopUpsQueue = new Queue<PopUpView>());
			}
		}

		/// <summary>
		/// Double access is serialised by _padlock so only one PopUpHandler is ever created.
		/// </summary>
		public static PopUpHandler Instance
        {
            get
            {
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new PopUpHandler();
                    }
                    return _instance;
                }
            }
        }

		#endregion Public Properties

		#region Public Methodes

		/// <summary>
		/// Adds popup to queue and sets it to display if it's first in queue
		/// </summary>
		/// <param name="popup">Popup</param>
		public async Task AddPopUpToQueue(MOPopUp popup, INavigationService navigationService)
        {
            // Each add overwrites the stored navigation service, so later deletes push through
            // whichever service was passed last.
            _navigationService = navigationService;
			MOPopUpsQueue.Enqueue(popup);
            // Only the first queued popup is pushed immediately; later ones wait until
            // DeletePopUpFromQueue removes the one in front.
            if (MOPopUpsQueue.Count == 1)
            {
                await _navigationService.PushPopupAsync(popup);
            }
        }

        /// <summary>
        /// Deletes Popup from queue and sets next one if any exists
        /// </summary>
        public async void DeletePopUpFromQueue()
        {
            // The head of the queue is the popup currently shown, so dequeuing it makes the next
            // one the head to push.
            if (MOPopUpsQueue.Count > 0)
            {
				MOPopUpsQueue.Dequeue();
                if (MOPopUpsQueue.Count > 0)
                {
					// The new head is pushed but stays in the queue, so the next delete removes it
					// in turn.
					var arrayCopy = MOPopUpsQueue.ToArray();
                    await _navigationService.PushPopupAsync(arrayCopy[0]);
                }
            }
        }

        /// <summary>
        /// Adds viewPopup to queue and sets it to display if it's first in queue
        /// </summary>
        /// <param name="popup">Popup</param>
        public async Task AddViewPopUpToQueue(PopUpView popup, INavigationService navigationService)
        {
            _navigationService = navigationService;
			ViewPopUpsQueue.Enqueue(popup);
            // Same rule as the MOPopUp queue: a popup is pushed only when it is alone in the
            // queue.
            if (ViewPopUpsQueue.Count == 1)
            {
                await _navigationService.PushPopupAsync(popup);
            }
        }

        /// <summary>
        /// Deletes viewpopup from queue and sets next one if any exists
        /// </summary>
        public async void DeleteViewPopUpFromQueue()
        {
            if (ViewPopUpsQueue.Count > 0)
            {
				// The two queues are independent, so an MOPopUp and a PopUpView can be shown at
				// the same time.
				ViewPopUpsQueue.Dequeue();
                if (ViewPopUpsQueue.Count > 0)
                {
					var arrayCopy = ViewPopUpsQueue.ToArray();
                    await _navigationService.PushPopupAsync(arrayCopy[0]);
                }
            }
        }

		/// <summary>
		/// Removes the current popup and the pending ones from queue; the one shown stays on screen
		/// </summary>
		public static void ClearPopUpQueue()
        {
            MOPopUpsQueue.Clear();
        }

		#endregion Public Methodes

		#region Fields

        private static readonly object _padlock = new object();

		#endregion Fields

		#region Private Properties

		static PopUpHandler _instance;

		/// <summary>
		/// PopUpViews queue
		/// </summary>
		static Queue<PopUpView> _viewPopUpsQueue;

		/// <summary>
        ///  PopUps queue
        /// </summary>
		static Queue<MOPopUp> _moPopUpsQueue;
        INavigationService _navigationService;

		#endregion Private Properties
	}
}
