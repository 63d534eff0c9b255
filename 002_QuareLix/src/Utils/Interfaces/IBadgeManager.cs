/*
 * Single-method contract that prepares a badge from an integer count.
 */
namespace QuareLix.Utils.Interfaces
{
    public interface IBadgeManager
    {
        void PrepareBadge(int count);
    }
}
