/*
 * Plain pair of Title and Value text, set through the two-argument constructor or through the
 * properties.
 */
namespace QuareLix.Tiles
{
    public class LabeledValueItem
    {
        public string Title { get; set; }
        public string Value { get; set; }

        public LabeledValueItem() { }

        public LabeledValueItem(string title, string value)
        {
            Title = title;
            Value = value;
        }

    }
}
