// Raw API namespace that ApiInterface imports; no raw type is declared in it.
namespace QuareLix.DataModel.Api.ApiRawObjects.FixInvoices { }
