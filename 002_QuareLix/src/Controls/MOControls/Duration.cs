/*
 * Display length for a control: Short, Long, or Infinity with no set end.
 */
namespace QuareLix.Controls.MOControls
{
    public enum Duration
    {
        Short,
        Long,
        Infinity
    }
}
