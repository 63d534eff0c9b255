/*
 * Kinds of mobile usage: voice, VoLTE, Wi-Fi calling, SMS, MMS and data, plus variants suffixed
 * ROUT, RIN or ABROAD. OTHER is zero.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Mob
{
    public enum MobCallType
    {
        OTHER,
        VOICE,
        VOLTE,
        VOWIFI,
        SMS,
        MMS,
        MT,
        SMSOWIFI,        
		CDMA,
        DATA,
        ROAMING,
        DATAROUT,
        SMSROUT,
        MMSROUT,
        VOICEROUT,
        VOICERIN,
        VOWIFI_ABROAD,
        SMSOWIFI_ABROAD
    }
}
