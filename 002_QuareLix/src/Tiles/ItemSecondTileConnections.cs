/*
 * Builds a call row from either the Mob or the Fix ConnectionDetails type. Both constructors take
 * the dialed number as Title, a currency-formatted Cost, the timestamp in 24-hour HH:mm:ss form as
 * Time, and the duration string as Value.
 */
using Xamarin.Forms;

namespace QuareLix.Tiles
{
    public class ItemSecondTileConnections
    {
        public string Title { get; set; }
        public string Cost { get; set; }
        public string Time { get; set; }
        public string Value { get; set; }
        public ImageSource Image { get; set; }

        public ItemSecondTileConnections(DataModel.Api.ApiAppObjects.Mob.ConnectionDetails connectionDetails)
        {
            Title = connectionDetails.mDialedNumber;
            Cost = Str.MiscCurrency.Value(connectionDetails.mCost);
            Time = connectionDetails.mConnectionTimeStamp.ToString("HH:mm:ss");
            // Only the Mob variant appends a middle dot and the destination, giving "14:05:09 · "
            // followed by mDestination.
            Time += " · " + connectionDetails.mDestination;
            Value = connectionDetails.mCallDurationString;
        }

        public ItemSecondTileConnections(DataModel.Api.ApiAppObjects.Fix.ConnectionDetails connectionDetails)
        {
            Title = connectionDetails.mDialedNumber;
            Cost = Str.MiscCurrency.Value(connectionDetails.mCost);
            Time = string.Empty;
            Time = connectionDetails.mConnectionTimeStamp.ToString("HH:mm:ss");
            Value = connectionDetails.mCallDurationString;
        }
    }
}
