namespace QuareLix.Services
{
  using QuareLix.Api;
  using QuareLix.Api.APIServices;
  using QuareLix.Controls;
  using QuareLix.DataModel.Api.ApiAppObjects.Fix;
  using QuareLix.DataModel.Api.ApiAppObjects.Mob;
  using QuareLix.DataModel.Api.ApiAppObjects.Teldero;
  using QuareLix.Messages;
  using QuareLix.Navigation;
  using QuareLix.Navigation.Bundle;
  using QuareLix.Resources;
  using QuareLix.Utils;
  using QuareLix.View;
  using QuareLix.View.Mob;
  using QuareLix.View.Mob.Dashboard;
  using QuareLix.ViewModel.Mob.Services;
  using QuareLix.Enums;
  using QuareLix.ViewModel.System;
  using Xamarin.Forms;
}
