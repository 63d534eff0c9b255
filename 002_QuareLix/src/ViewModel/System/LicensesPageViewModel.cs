/*
 * Loads the bundled licenses.html resource when the page appears, swaps three quoted colour
 * placeholders for the current theme's colours as hex strings, and publishes the result through
 * the bindable Content property. The progress state is switched on before reading and off
 * afterwards, whether the read succeeds or fails. On failure only the exception message is logged,
 * and Content keeps whatever value it had before.
 */
using System;
using System.Threading.Tasks;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System
{
    public class LicensesPageViewModel : BaseViewModel
    {
        #region Variables

        private string _content;

        #endregion

        #region Properties

        public string Content
        {
            get { return _content; }
            set { SetProperty(ref _content,value); }
        }

        #endregion

        #region Constructor

        public LicensesPageViewModel()
        {
            NavAvatarButtonIsVisible = false;
            // Progress starts visible so the page shows loading from construction until LoadData
            // has finished.
            ProgressVisibility = true;
        }

        #endregion

        #region Override Methods

        internal override async Task OnAppearing(object navigationInParams)
        {
            await base.OnAppearing(navigationInParams);
            // LoadData is not awaited, so OnAppearing returns before the HTML is read and Content
            // is set later.
            LoadData();
        }

        #endregion

        #region Private Methods

        private async void LoadData()
        {
            ChangeViewProgressState(true);
            try
            {
                using (var stream = ResourceLoader.Load("licenses.html"))
                {
                    using (var reader = new global::System.IO.StreamReader(stream))
                    {
                        var text = await reader.ReadToEndAsync();
                        // Each token is matched with its single quotes, so the template must
                        // contain the quoted form exactly. Replace substitutes every occurrence,
                        // not just the first.
                        string content = text
                            .Replace("'MO.Color.Text'", Common.GetResources<Color>("ColorThemePrimary").ToHexString())
                            .Replace("'MO.Color.BackgroundMain'", Common.GetResources<Color>("ColorThemeBackground").ToHexString())
                            .Replace("'MO.Color.BackgroundContent'", Common.GetResources<Color>("ColorThemeBox").ToHexString());
                        Content = content;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.d(this, ex.Message);
            }
            // This runs after both the successful path and the caught exception.
            ChangeViewProgressState(false);
        }
        #endregion
    }
}
