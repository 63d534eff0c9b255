/*
 * A tappable list tile for one recharge user.
 */
using System.Windows.Input;
using QuareLix.DataModel.UserLayer;
using QuareLix.Tiles;
using Xamarin.Forms;

namespace QuareLix.Model
{
    public class RechargeListItem : TileBase
    {
        private RechargeUser _user;

        public ICommand TapCommand { get; }

        public ImageSource UserPhoto { get; set; }

        public RechargeUser User
        {
            get => _user;
            // Setting User copies name and number into the tile's Label and Value; the value must
            // not be null, since the setter reads its fields at once.
            set
            {
                _user = value;
                Label = _user.mUserName;
                Value = _user.mUserNumber;
            }
        }

        public RechargeListItem(System.Action tapAction)
        {
            TapCommand = new Command(tapAction);
        }
    }
}
