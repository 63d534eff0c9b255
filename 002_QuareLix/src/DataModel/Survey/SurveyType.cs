/*
 * Lists survey categories; Unkown is the last value, numbered 5.
 */
namespace QuareLix.DataModel.Survey
{
    public enum SurveyType
    {
        Prepaid,
        Mix,
        PostPaidB2C,
        PostPaidB2B,
        Fix,
        Unkown
    }
}
