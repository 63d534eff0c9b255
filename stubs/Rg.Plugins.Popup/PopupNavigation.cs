// Stands in for Rg.Plugins.Popup.Services.PopupNavigation: the stack of popups shown over the
// current page. A pushed popup joins the application (for its resources), appears, and runs its
// animation hooks; a removed one runs them, disappears and leaves.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
#pragma warning disable CS1998 // async so that a refused call comes back as a faulted task
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        readonly List<PopupPage> stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => stack.AsReadOnly();

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            if (stack.Contains(page))
                throw new InvalidOperationException("The popup is shown already.");
            stack.Add(page);
            page.Parent = Application.Current;
            page.SendAppearing();
            if (animate && page.IsAnimationEnabled)
                page.SendAppearingAnimationEnd();
        }

        public async Task PopAsync(bool animate = true)
        {
            if (stack.Count == 0)
                throw new IndexOutOfRangeException("No popup is shown.");
            await RemovePageAsync(stack[stack.Count - 1], animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (stack.Count > 0)
                await PopAsync(animate);
        }

        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (!stack.Contains(page))
                throw new InvalidOperationException("The popup is not shown.");
            if (animate && page.IsAnimationEnabled)
                page.SendDisappearingAnimationBegin();
            stack.Remove(page);
            page.SendDisappearing();
            page.Parent = null;
        }
    }
}
