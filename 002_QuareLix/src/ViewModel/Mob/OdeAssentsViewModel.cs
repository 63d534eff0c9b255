/*
 * Declares the public string keys "assents" and "assentList" on a view model that adds nothing
 * else to BaseViewModel.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;
using QuareLix.Utils;
using QuareLix.ViewModel;
using QuareLix.View.Mob;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using QuareLix.DataModel.Api;
using QuareLix.View.CommonPages;

namespace QuareLix.ViewModel.Mob
{
    public class OdeAssentsViewModel : BaseViewModel
    {
        public static readonly string ASSENTS_NAME = "assents";
        public static readonly string ASSENT_LIST_NAME = "assentList";
    }
}
