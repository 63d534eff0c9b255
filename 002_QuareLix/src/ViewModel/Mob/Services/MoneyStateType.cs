/*
 * Three money-state categories; MainBonus is 0 and PromAll is 2.
 */
namespace QuareLix.ViewModel.Mob.Services
{
  public enum MoneyStateType
  {
    MainBonus,
    PromoOrange,
    PromAll
  }
}
