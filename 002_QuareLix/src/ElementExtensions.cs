using Xamarin.Forms;

namespace QuareLix
{
    public static class ElementExtensions
    {
        /// <summary>
        /// Binds the property to the resource key again even when it was bound before, so a theme
        /// change that swapped the resources shows on the element.
        /// </summary>
        public static void SetDynamicResourceFixed(this Element element, BindableProperty property, string key)
        {
            element.RemoveDynamicResource(property);
            element.SetDynamicResource(property, key);
        }
    }
}
