/*
 * Error tile text. The parameterless constructor starts with an empty Title and Content and no
 * logout button. IsLogoutButtonShow can be changed later only inside this assembly.
 */
namespace QuareLix.Tiles
{
    public class TileErrorData
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public bool IsLogoutButtonShow { get; internal set; }

        public TileErrorData()
        {
            Title = string.Empty;
            Content = string.Empty;
            IsLogoutButtonShow = false;
        }

        public TileErrorData(string title, string content, bool isLogoutButtonShow = false)
        {
            Title = title;
            Content = content;
            IsLogoutButtonShow = isLogoutButtonShow;
        }
    }
}
