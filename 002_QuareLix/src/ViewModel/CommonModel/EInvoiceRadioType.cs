/*
 * Two-value choice between Portal and Email for an e-invoice radio option; Portal is value 0 and
 * so the default of an unset field.
 */
namespace QuareLix.ViewModel.CommonModel
{
  using QuareLix.Controls;
  using QuareLix.DataModel.Api.ApiAppObjects.Fix;
  using QuareLix.DataModel.Api.ApiAppObjects.Mob;
  using QuareLix.DataModel.UserLayer;
  using QuareLix.Navigation;
  using QuareLix.Navigation.Bundle;
  using QuareLix.Services;
  using QuareLix.Utils;
  using Xamarin.Forms;

  public enum EInvoiceRadioType
  {
    Portal,
    Email
  }
}
