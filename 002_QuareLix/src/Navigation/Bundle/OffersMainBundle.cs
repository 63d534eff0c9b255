/*
 * Internal bundle for the main offers page; CalendarOfferId stays null unless a value is passed.
 */
namespace QuareLix.Navigation.Bundle
{
	class OffersMainBundle : NavigationBundle
    {
        public int? CalendarOfferId { get; private set; }

        public OffersMainBundle(int? calendarOfferId = null)
        {
            CalendarOfferId = calendarOfferId;
        }
    }
}
