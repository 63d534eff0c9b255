/*
 * Carries invoice data in one of three shapes, one per constructor: Fix details, Mob details with
 * a document date, or cover pages with a page number. Only the chosen constructor's members are
 * set and the others stay null. DocumentDate stays default(DateTime) unless the Mob constructor is
 * used, so receivers must check which shape arrived.
 */
using System;
using QuareLix.DataModel.Api.ApiAppObjects.Fix;
using QuareLix.DataModel.Api.ApiAppObjects.Mob;

namespace QuareLix.Navigation.Bundle
{
    public class InvoiceDetailsBundle : NavigationBundle
    {
        public GetCoverPages CoverPages { get; private set; }

        public string CoverPageNumber { get; private set; }

        public InvoiceDetails FixDetails { get; private set; }

        public GetCoverPages.InvoiceDetail MobDetails { get; private set; }

        public DateTime DocumentDate { get; private set; }

        public InvoiceDetailsBundle(InvoiceDetails fixDetails)
        {
            FixDetails = fixDetails;
        }

        public InvoiceDetailsBundle(GetCoverPages.InvoiceDetail mobDetails, DateTime documentDate)
        {
            MobDetails = mobDetails;
            DocumentDate = documentDate;
        }

        public InvoiceDetailsBundle(GetCoverPages coverPages, string coverPageNumber)
        {
            CoverPages = coverPages;
            CoverPageNumber = coverPageNumber;
        }
    }
}
