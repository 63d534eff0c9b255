/*
 * Shows a picked image for cropping and saves the cropped result as a local file named after the
 * user id. Prepare reads the user id and the image path from the navigation bundle. SaveCommand
 * receives the crop view from the page, encodes the crop as JPEG, writes it to local storage and
 * navigates back.
 */
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using DLToolkit.Forms.Controls;
using QuareLix.Navigation.Bundle;
using QuareLix.View;
using PCLStorage;
using Xamarin.Forms;

namespace QuareLix.ViewModel.System.MOPages
{
    public class AvatarCropImagePageViewModel : BaseViewModel
    {
        private string _userId;
        private ImageSource _image;

        public ImageSource Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value); }
        }

        public ICommand SaveCommand { get; protected set; }

        public AvatarCropImagePageViewModel()
        {
            SaveCommand = new Command<ImageCropView>(async cropImage => await OnSave(cropImage));
        }

        public override void Prepare(NavigationBundle bundle)
        {
            base.Prepare(bundle);
            var data = bundle as AvatarCropImageBundle;
            // With no bundle or an empty path, neither the user id nor the image is set.
            if (string.IsNullOrEmpty(data?.ImageFilePath))
                return;

            _userId = data.UserID;
            Image = data.ImageFilePath;
        }

        private async Task OnSave(ImageCropView cropImage)
        {
            // The crop is encoded at JPEG quality 90 into a fixed 250 by 250 output.
            const int quality = 90;
            const int width = 250;
            const int height = 250;
            using (Stream result = await cropImage.GetImageAsJpegAsync(quality, width, height))
            {
                // ReplaceExisting overwrites a file saved earlier for the same user id.
                IFile file = await FileSystem.Current.LocalStorage.CreateFileAsync(_userId, CreationCollisionOption.ReplaceExisting);
                using (Stream fileStream = await file.OpenAsync(PCLStorage.FileAccess.ReadAndWrite))
                {
                    await result.CopyToAsync(fileStream);
                    // The stream is flushed inside the using block, before it is disposed.
                    await fileStream.FlushAsync();
                }
            }
            await GoBack();
        }
    }
}
