/*
 * Carries a title and a reminder type to a reminder page.
 */
using QuareLix.ViewModel.CommonModel;

namespace QuareLix.Navigation.Bundle
{
    public class ReminderBundle : NavigationBundle
    {
        public string Title { get; private set; }

        /// <summary>
        /// Unlike Title, this has a public setter, so it can be changed after the bundle is built.
        /// </summary>
        public ReminderViewModel.RemainderType ReminderType { get; set; }

        public ReminderBundle(string title, ReminderViewModel.RemainderType type)
        {
            Title = title;
            ReminderType = type;
        }
    }
}
