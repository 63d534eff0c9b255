/*
 * User list entries. The base holds a name, an IsMagnum flag and nested users. UserTileItem adds a
 * number, the User and its product rows. MagnumUserTileItem sets IsMagnum, a fixed label name and
 * an empty Users list to be filled.
 */
using System.Collections.Generic;
using QuareLix.DataModel.UserLayer;

namespace QuareLix.Tiles
{
    public class BaseUserTileItem
    {
        public string Name { get; set; }
        public bool IsMagnum { get; set; }
        public List<UserTileItem> Users { get; set; }
    }

    public class UserTileItem : BaseUserTileItem
    {
        public string Number { get; set; }
        public User UserItem { get; set; }
        public List<UserProductTileItem> UserProducts { get; set; }
    }

    public class MagnumUserTileItem : BaseUserTileItem
    {
        public string MagnumId { get; set; }

        public MagnumUserTileItem(string magnumId)
        {
            MagnumId = magnumId;
            IsMagnum = true;
            Name = Str.MagnumUserlTileLabel.Value();
            Users = new List<UserTileItem>();
        }
    }
}
