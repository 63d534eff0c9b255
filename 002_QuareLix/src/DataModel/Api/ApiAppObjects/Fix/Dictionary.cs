/*
 * Identifiers of dictionaries that can be asked for, covering case types and subtypes, fault
 * categories, service and invoice types, and contact types. Unknown stands for any other name, and
 * the values count up from zero in the order listed.
 */
namespace QuareLix.DataModel.Api.ApiAppObjects.Fix
{
    public enum Dictionary
    {
        APIDictionary_list,
        serviceAdditionalType,
        caseType,
        caseFaultOs,
        caseFaultApplication,
        caseFaultDecoder,
        caseFaultModem,
        invoiceType,
        customerCareQuestionCategory,
        caseFaultServiceType,
        caseComplaintSubtypeBusiness,
        serviceType,
        caseFaultSymptomBusiness,
        caseComplaintSubtypeIndividual,
        additionalServiceCategory,
        contactType,
        caseFaultSymptomIndividual,
        APIDictionaryList,
        unknown
    }
}
