/*
 * Commitment tile that fixes its member texts at construction and derives two flags from them.
 */
namespace QuareLix.Tiles
{
    public class TileWithCommandCommitment : TileWithCommand
    {
        public string MemberCommiment { get; }
        public string MemberBonusCommiment { get; }
        public string MemberName { get; }
        /// <summary>
        /// True when the bonus text is null or empty, or when it is "0" for the member name in the
        /// literal.
        /// </summary>
        public bool HasHideMemberBonus
        {
            get => (MemberName == "Usługa stacjonarna" && MemberBonusCommiment == "0") || string.IsNullOrEmpty(MemberBonusCommiment);
        }



            public TileWithCommandCommitment(string label, string value, string memberCommiment, string memberBonusCommiment, string memberName)
        {
            Value = value;
            Label = label;
            MemberCommiment = memberCommiment;
            MemberBonusCommiment = memberBonusCommiment;
            MemberName = memberName;
            // A null or empty MemberCommiment gives false, because null > 0 is false.
            IsStrikeNeeded = MemberCommiment?.Length > 0;
        }
    }
}
