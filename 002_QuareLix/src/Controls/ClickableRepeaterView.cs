/*
 * Extends RepeaterView so every child view it builds raises OnItemClicked when tapped, passing the
 * view model that child was built for.
 */
using Xamarin.Forms;

namespace QuareLix.Controls
{
    using View = Xamarin.Forms.View;
    public class ClickableRepeaterView : RepeaterView
    {
        public delegate void OnItemClickedDelegate(object sender, object item);
        public event OnItemClickedDelegate OnItemClicked;
        protected override View CreateChildViewFor(object viewModel)
        {
            View child = base.CreateChildViewFor(viewModel);
            // The lambda captures viewModel, so each tap reports its own item. With no
            // subscribers, ?. makes the tap do nothing.
            child.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() => { OnItemClicked?.Invoke(this, viewModel); })
            });

            return child;
        }
    }
}
