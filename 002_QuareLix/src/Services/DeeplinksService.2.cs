namespace QuareLix.Services
{
  using QuareLix.Api;
  using QuareLix.Api.APIServices;
  using QuareLix.DataModel.Api.ApiAppObjects.Mob;
  using QuareLix.DataModel.UserLayer;
  using QuareLix.DataModel.Products;
  using QuareLix.Messages;
  using QuareLix.Navigation;
  using QuareLix.Utils;
  using QuareLix.Utils.Constants;
  using QuareLix.View;
  using QuareLix.View.Mob;
  using QuareLix.View.Popup.Menu;
  using QuareLix.ViewModel.System;
  using Xamarin.Forms;
  using QuareLix.DataModel.Api.ApiAppObjects.Fix;
  using QuareLix.DataModel.Protocols;
  using QuareLix.Navigation.Bundle;
  using QuareLix.View.Popup;
  using QuareLix.Utils.Interfaces;
}
