/*
 * Notification tile built from an Alert, which it keeps in SourceAlert. IsRead is its only
 * notifying property.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Mvvm;
using static QuareLix.DataModel.Api.ApiAppObjects.Mob.Alert;

namespace QuareLix.Tiles
{
    public class TileNotification : TileBase
    {
        private bool _isRead;

        public string Date { get; set; }

        public bool HasAction { get; set; }

        public bool IsRead
        {
            get => _isRead;
            set => SetProperty(ref _isRead, value);
        } 

        public Alert SourceAlert { get; set; }

        public TileNotification(Alert alert)
        {
            SourceAlert = alert;
            // A null, empty or whitespace name falls back to the vNPMTitleDefault text.
            Label = string.IsNullOrWhiteSpace(alert.mAlertName) ? Str.vNPMTitleDefault.Value() : alert.mAlertName;
            // Uses mAlertShortInfo unless it is null or empty, and then falls back to mAlertInfo.
            Value = !string.IsNullOrEmpty(alert.mAlertShortInfo) ? alert.mAlertShortInfo : alert.mAlertInfo;
            Date = alert.mAlertTimeStampLongString;
            IsRead = alert.mIsRead;
            // Every category except MOBILE_NO_ACTION counts as having an action.
            HasAction = !(alert.mAlertCategory == AlertCategory.MOBILE_NO_ACTION);
        }
    }
}
