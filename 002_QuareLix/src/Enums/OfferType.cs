namespace QuareLix.Enums
{
    /// <summary>
    /// Values are implicit, so FTTHOffer is 0 and GroupedOther is 20. Inserting a member shifts
    /// every later number.
    /// </summary>
    public enum OfferType
    {
        FTTHOffer,
        RecommendedOffer,
        ExtraOffer,
        RetentionOffer,
        OneClickOfferRetention,
        OneClickRetention2U,
        OneClickRetentionVoiceTo4U,
        OneClickRetention2UNewSpeed,
        OneClickRetentionVoiceTo2U,
        OneClickOfferAcquisition,
        OneClickOfferAcquisitionTo2U,
        OneClickOfferAcquisitionTo4U,
        OneClickOfferTariff,
        OneClickOfferTariffAcquisition,
        Preretention,
        Questionnaire,
        GroupedAcqusitionOneClickOfferLove,
        GroupedRetentionOneClickOfferLove,
        GroupedAcqusitionOneClickOfferVoice,
        GroupedRetentionOneClickOfferVoice,
        GroupedOther,
    }
}
