/*
 * One step of a result list, holding a description, an image string, and a flag marking the last
 * step.
 */
namespace QuareLix.Model.Tiles {
    public class OneClickOfferResultTile {
        public string StepDescription { get; set; }
        public string StepImage { get; set; }
        public bool IsLastElement { get; set; }
    }
}
