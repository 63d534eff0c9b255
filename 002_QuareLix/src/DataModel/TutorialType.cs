/*
 * Tutorial identifiers with explicit values 0 to 8, from WELCOME through OCR_SCANNER.
 */
namespace QuareLix.DataModel
{
    public enum TutorialType
    {
        WELCOME = 0,
        DASHBOARD = 1,
        RECHARGE = 2,
        AVATAR = 3,
        PIGGY_BANK = 4,
        INVOICES = 5,
        DASHBOARD_EDIT = 6,
        LOCK_PAGE = 7,
        OCR_SCANNER = 8,
    }
}
