/*
 * Categories of usage by destination or network: local, long-distance, international, named
 * operator networks, hotlines, VoIP and others. OTHER comes first, with the value zero.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public enum UsageType
    {
        OTHER,
        LOCAL,
        DLD,
        INTERNATIONAL,
        ORANGE,
        T_MOBILE,
        PLUS_GSM,
        PLAY,
        SHORTENDED,
        HOTLINE_070X,
        HOTLINE_080X,
        VOIP,
        TELEINF,
        DIGITAL_POLSAT,
        OTHER_MOBILE,
        MOBYLAND,
        CENTERNET,
        HOTLINE,
        AUDIOTEXT,
        MOBILE
    }
}
