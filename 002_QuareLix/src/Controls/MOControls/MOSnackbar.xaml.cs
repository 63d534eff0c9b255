/*
 * Shows a message bar with an optional action button: Show fills in the text and button, then
 * slides the bar up at once or, if it has no height yet, after its first size change. When the
 * slide finishes, a timer is given Hide and the display time unless that time is Infinity; Hide
 * fades the bar out and then hides it. Both directions report visibility and height through
 * SnackbarStateEvent.
 */
using QuareLix.Utils;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuareLix.Controls.MOControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MOSnackbar : StackLayout
    {
        public const int Long = 4000;
        public const int Short = 2000;
        /// <summary>
        /// Display time that starts no timer, so the bar stays until Hide is called.
        /// </summary>
        public const int Infinity = -1;
        public const int AnimDuration = 300;

        public event SnackbarEventHandler SnackbarStateEvent;
        public delegate void SnackbarEventHandler(bool isShowed, double snackHeight);

        private Timer mTimer;
        /// <summary>
        /// Handler waiting for the first layout; it is kept so a repeated Show can detach the
        /// earlier one, leaving only one pending slide-in.
        /// </summary>
        private EventHandler mPendingShow;

        public MOSnackbar()
        {
            InitializeComponent();
        }
       

        public void Show(string message, ICommand btnAction = null, string btnTxt = "", int duration = Long)
        {
            Log.d(this, "Show", "Show");

            vText.Text = message;
            if (btnAction == null)
                vActionBtn.IsVisible = false;
            else
            {
                vActionBtn.IsVisible = true;
                vActionBtn.Command = btnAction;
                vActionBtn.Text = btnTxt;
            }
            IsVisible = true;
            // Reset here because Hide leaves Opacity at 0.
            Opacity = 1;

            // Height stays negative (-1) until the layout has measured the bar, so the slide
            // distance is not yet known.
            if (Height < 0)
            {
                if (mPendingShow != null)
                    SizeChanged -= mPendingShow;
                mPendingShow = (sender, args) =>
                {
                    SizeChanged -= mPendingShow;
                    mPendingShow = null;
                    StartShowAnim(duration);
                };
                SizeChanged += mPendingShow;
            }
            else
                StartShowAnim(duration);
        }

        private void StartShowAnim(int duration) 
        {
            SnackbarStateEvent?.Invoke(true, Height);


            // Slides from one bar height below its place up to 1; for example, a Height of 48.6
            // starts the slide at 48.
            var animation = new Animation(value =>
            {
                TranslationY = value;
            }, Math.Floor(Height), 1);

            animation.Commit(this, "showAnimation", length: AnimDuration, easing: null, finished: (value, cancelled) =>
            {
                // Drops any earlier timer first, so at most one timer is held.
                ExecuteStopCommand();
                if(duration != Infinity)
                    mTimer = new Timer(Hide, duration);
            });
        }

        private void ExecuteStopCommand()
        {
            if (mTimer == null)
                return;
            mTimer.Dispose();
            mTimer = null;
        }

        public void Hide() 
        {
            SnackbarStateEvent?.Invoke(false, Height);

            var animation = new Animation(value =>
            {

                Opacity = value;
            }, 1, 0);

            animation.Commit(this, "hideAnimation", length: AnimDuration, easing: null, finished: (value, cancelled) =>
            {

                IsVisible = false;
            });
        }
    }
}
