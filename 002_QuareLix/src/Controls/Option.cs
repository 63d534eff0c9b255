/*
 * Two-way choice between a Left and a Right option.
 */
namespace QuareLix.Controls
{
    public enum Option
    {
        Left,
        Right
    }
}
