// Raw API namespaces that app files import; no raw type is declared in them.
namespace QuareLix.DataModel.Api.ApiRawObjects.FixInvoices { }
namespace QuareLix.DataModel.Api.ApiRawObjects.Mob { }
namespace QuareLix.DataModel.Api.ApiRawObjects.Mob.ApiEntities { }
namespace QuareLix.DataModel.Api.ApiRawObjects.Mob.ApiResponses { }
namespace QuareLix.DataModel.Api.ApiRawObjects.Gpp { }
namespace QuareLix.DataModel.Api.ApiRawObjects.Ocs { }
namespace QuareLix.DataModel.Api.ApiRawObjects.AppWebServer { }
namespace QuareLix.DataModel.Api.ApiRawObjects.AppWebServices { }
namespace QuareLix.DataModel.Api.ApiRawObjects.ApiPush { }
