/*
 * Passes a user id and the path of an image file to the avatar cropping page; both are fixed at
 * construction.
 */
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class AvatarCropImageBundle : NavigationBundle
    {
        public string UserID { get; private set; }
        public string ImageFilePath { get; private set; }

        public AvatarCropImageBundle(string userId, string filePath)
        {
            UserID = userId;
            ImageFilePath = filePath;
        }
    }
}
