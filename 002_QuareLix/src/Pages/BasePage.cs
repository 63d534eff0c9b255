/*
 * Base page that picks out PageInfo's LoadingProcess and DataState changes but acts on neither;
 * derived pages override the handler.
 */
using Xamarin.Forms;

using QuareLix.ViewModels;

using System.ComponentModel;

namespace QuareLix.Pages
{
    public abstract class BasePage : ContentPage
    {
        /// <summary>
        /// A new delegate is made on each read, but it still removes an earlier one, because
        /// delegates compare by target and method.
        /// </summary>
        public PropertyChangedEventHandler OnInfoPropertyChangedHandler { get => this.OnInfoPropertyChanged; }
        protected virtual void OnInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(PageInfo.LoadingProcess):
                    break;
                case nameof(PageInfo.DataState):
                    break;
            }
        }
    }
}
