/*
 * Base row type: mId is an auto-increment primary key, and IsNewObject stays true while mId is
 * still 0.
 */
using SQLite;

namespace QuareLix.DataModel.DataBase
{
    public class DataBaseBaseObject
    {
        public DataBaseBaseObject()
        {
        }

        [PrimaryKey, AutoIncrement]
        public int mId { get; set; }

        [Ignore]
        public bool IsNewObject
        {
            get
            {
                if (mId == 0)
                {
                    return true;
                }

                return false;
            }
        }
    }
}
