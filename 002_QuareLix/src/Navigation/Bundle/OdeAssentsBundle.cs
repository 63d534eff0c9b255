/*
 * Passes two assent lists to the target page: the needed assents and the required assent objects.
 * Both lists are stored by reference, not copied, so the sender and the page share them.
 */
using System.Collections.Generic;
using QuareLix.Messages;
using QuareLix.DataModel.Api.ApiJson.ODE;
using QuareLix.DataModel.Api.ApiRawObjects.Teldero;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class OdeAssentsBundle : NavigationBundle
    {
        public List<assent> NeededAssents { get; private set; }
        public List<ApiOdeRequiredAssentObject> RequiredAssents { get; private set; }

        public OdeAssentsBundle(List<assent> assents, List<ApiOdeRequiredAssentObject> requiredAssents)
        {
            NeededAssents = assents;
            RequiredAssents = requiredAssents;
        }
    }
}
