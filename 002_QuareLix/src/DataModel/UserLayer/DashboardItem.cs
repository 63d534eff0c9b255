/*
 * Stored per-user dashboard entry: the product it shows, its title, a position value, a visibility
 * flag, and a string naming the API it used.
 */
using QuareLix.DataModel.DataBase;

namespace QuareLix.DataModel.UserLayer {
    public class DashboardItem : DataBaseBaseObject {
        public int mUserId {
            get; set;
        }

        public string mProductId {
            get; set;
        }

        public string mItemTitle {
            get; set;
        }

        public int mPosition {
            get; set;
        }

        public bool mIsVisible {
            get; set;
        }

        public string mAPIUsed {
            get; set;
        }
    }
}
