namespace QuareLix.ViewModel.CommonModel
{
  using QuareLix.Api;
  using QuareLix.Api.APIServices;
  using QuareLix.Controls;
  using QuareLix.DataModel.Api.ApiAppObjects.Fix;
  using QuareLix.DataModel.Api.ApiAppObjects.Mob;
  using QuareLix.DataModel.Products;
  using QuareLix.DataModel.Resources;
  using QuareLix.DataModel.UserLayer;
  using QuareLix.Navigation;
  using QuareLix.Navigation.Bundle;
  using QuareLix.Resources;
  using QuareLix.Services;
  using QuareLix.Utils;
  using QuareLix.ViewModel.Common;
  using QuareLix.ViewModel.Mob.Invoices;
  using QuareLix.ViewModel.Mob.OcrScanner;
  using QuareLix.ViewModel.Validators;
  using QuareLix.Utils.Constants;
  using Xamarin.Forms;

  /// <summary>
  /// How an e-invoice is delivered: through the portal or by email.
  /// </summary>
  public enum EInvoiceRadioType
  {
    Portal,
    Email
  }
}
