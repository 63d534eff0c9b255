/*
 * Passes a title and invoice cover-page details; the sequence is stored unevaluated, so any
 * deferred query behind it runs when the receiver enumerates it.
 */
using System.Collections.Generic;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;
using QuareLix.Navigation.Bundle;

namespace QuareLix.Navigation.Bundle
{
    public class ServicesBundle : NavigationBundle
    {
        public string Title { get; private set; }
        public IEnumerable<GetCoverPages.CoverPageDetail> Invoices { get; private set; }

        public ServicesBundle(string title, IEnumerable<GetCoverPages.CoverPageDetail> invoices)
        {
            Title = title;
            Invoices = invoices;
        }
    }
}
