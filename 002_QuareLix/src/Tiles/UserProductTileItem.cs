/*
 * Bindable row for one user product, holding ids, names, an image name and an avatar with two
 * visibility flags. Only LastUsage raises PropertyChanged, so it is the one value a bound view
 * follows after creation.
 */
using FFImageLoading.Forms;
using QuareLix.Mvvm;
using QuareLix.Enums;
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class UserProductTileItem : BindableBase
    {
        private bool _lastUsage;

        public int UserId { get; set; }
        public string ProductName { get; set; }
        public string ProductType { get; set; }
        public string GroupName { get; set; }
        public string SecondApiId { get; set; }
        public string UserImage { get; set; }
        public ImageSource UserAvatar { get; set; }
        public bool IsUserAvatarVisiblity { get; set; }
        public bool IsUserLogoVisiblity { get; set; }
        public bool LastUsage
        {
            get => _lastUsage;
            set => SetProperty(ref _lastUsage, value);
        }
    }
}
