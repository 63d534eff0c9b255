/*
 * Passes which item starts selected and an amount that defaults to 0 when omitted; both are fixed
 * after construction.
 */
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class MoneyBoxBundle : NavigationBundle
    {
        public int DefaultSelectedIndex { get; private set; }

        public double PiggyBagAmount { get; private set; }

        public MoneyBoxBundle(int defaultSelectedIndex, double piggyBagAmount = 0)
        {
            DefaultSelectedIndex = defaultSelectedIndex;
            PiggyBagAmount = piggyBagAmount;
        }
    }
}
