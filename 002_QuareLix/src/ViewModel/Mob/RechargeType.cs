/*
 * Chooses between an Api and a Web recharge route; Api is value 0 and so the default.
 */
namespace QuareLix.ViewModel.Mob
{
  using QuareLix.DataModel.Api.ApiAppObjects.Mob;
  using QuareLix.Navigation;
  using QuareLix.Navigation.Bundle;
  using QuareLix.Utils.Interfaces;
  using QuareLix.View;
  using QuareLix.View.Mob;
  using Xamarin.Forms;

  public enum RechargeType
  {
    Api,
    Web
  }
}
