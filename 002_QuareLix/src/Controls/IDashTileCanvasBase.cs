/*
 * Contract for a dashboard tile canvas: react to data changes, redraw, and set background, text
 * and line colours by key.
 */
namespace QuareLix.Controls
{
    public interface IDashTileCanvasBase
    {
        void OnDataChanged();
        void Refresh();
        void SetBackgroundColor(string colorKey);
        void SetTextColor(string colorKey);
        void SetLineColor(string colorKey);
    }
}
