/*
 * Tile for one Case. Title is mCreationDate formatted as dd-MM-yyyy and HasTitleShowMore starts
 * true. Its single entry shows mStatus through FirstLetterToUpper, under the same
 * vCaseDescriptionFix label that SecondTitleFix uses.
 */
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Utils;

namespace QuareLix.Tiles
{
    public class SecondTitleMobile : ItemTile<TileBase>
    {
        public bool HasTitleShowMore { get; set; }
        public Case CaseItem { get; set; }
        public SecondTitleMobile(Case caseItem)
        {
            Title = caseItem.mCreationDate.ToString("dd-MM-yyyy");
            CaseItem = caseItem;
            HasTitleShowMore = true;
            Entries.Add(new TileBase(Str.vCaseDescriptionFix.Value(), caseItem.mStatus.FirstLetterToUpper(), ""));
        }
    }
}
