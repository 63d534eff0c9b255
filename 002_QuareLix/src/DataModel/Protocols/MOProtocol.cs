/*
 * Parses deep-link URLs into a target. The host picks a protocol type, the first path segment
 * picks a page, and the query string becomes a parameter dictionary. FromUrl is the entry point:
 * it returns null for a string that is not an absolute URI, and it maps unknown hosts or pages to
 * UNDEFINED instead of failing. FromUrl does not check the scheme; IsProtocolUrl does that
 * separately.
 */
using System;
using System.Collections.Generic;
using QuareLix.Utils;
using QuareLix.Utils.Extensions;

namespace QuareLix.DataModel.Protocols
{
    public class MOProtocol
    {
        public const string SCHEME = "pl.dravarix";

        public ProtocolPage Page { get; set; }

        public ProtocolType Type { get; set; }

        [Obsolete("Use Parameters instead")]
        public string AdditionalParams { get; set; }

        public Dictionary<string, string> Parameters { get; set; }

        public MOProtocol()
        {
            Parameters = new Dictionary<string, string>();
        }

        /// <summary>
        /// new Uri throws on null or non-absolute input, unlike FromUrl, which uses TryCreate. Uri
        /// lower-cases the scheme, so an upper-case scheme also matches.
        /// </summary>
        public static bool IsProtocolUrl(string url)
        {
            return new Uri(url).Scheme == SCHEME;
        }

        public static MOProtocol FromUrl(string url)
        {
            var mOProtocol = new MOProtocol();

            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
            {
                return null;
            }

            mOProtocol.Type = GetDesiredProtocolType(uri.Host);

            // Segments[0] is the root "/", so a page needs at least one path segment. Any further
            // segments are ignored, and without a segment Page stays UNDEFINED.
            if (uri.Segments.Length > 1)
            {
                mOProtocol.Page = GetDesiredPage(uri.Segments[1].Trim('/'));
            }

            // With no query, Parameters stays the empty dictionary created by the constructor.
            if (!string.IsNullOrEmpty(uri.Query))
            {
                mOProtocol.Parameters = uri.DecodeQueryParameters();
            }

            return mOProtocol;
        }

        /// <summary>
        /// The argument is a path segment despite its name. Matching ignores case and slashes;
        /// "polisa" maps to POLICY, and "offer" maps to CALENDAR_OFFER, not OFFER_DETAILS.
        /// </summary>
        private static ProtocolPage GetDesiredPage(string host)
        {
            try
            {
                host = host.Replace("/", "").ToLower();

                switch (host)
                {
                    case "dashboard": return ProtocolPage.DASHBOARD;
                    case "balance": return ProtocolPage.BALANCE;
                    case "invoices": return ProtocolPage.INVOICES;
                    case "services": return ProtocolPage.SERVICES;
                    case "servicedetails": return ProtocolPage.SERVICE_DETAILS;
                    case "recharges": return ProtocolPage.RECHARGES;
                    case "more": return ProtocolPage.MORE;
                    case "payments": return ProtocolPage.PAYMENTS;
                    case "polisa": return ProtocolPage.POLICY;
                    case "mainoffers": return ProtocolPage.OFFERS;
                    case "offerdetails": return ProtocolPage.OFFER_DETAILS;
                    case "offer": return ProtocolPage.CALENDAR_OFFER;
                    case "contact": return ProtocolPage.CONTACT;
                    case "info": return ProtocolPage.INFO;
                    case "dialer": return ProtocolPage.DIALER;
                    case "sms": return ProtocolPage.SMS;

                    default:
                        return ProtocolPage.UNDEFINED;
                }
            }
            catch (Exception e)
            {
                // A null argument throws in Replace, and this catch turns that into UNDEFINED.
                Log.e(null, "Unable to parse host from uri protocol", e);
                return ProtocolPage.UNDEFINED;
            }
        }

        /// <summary>
        /// Only "mobile" and "fix" are recognized, without regard to case; Uri already lower-cases
        /// the host.
        /// </summary>
        private static ProtocolType GetDesiredProtocolType(string host)
        {
            try
            {
                host = host.ToLower();

                switch (host)
                {
                    case "mobile": return ProtocolType.MOBILE;
                    case "fix": return ProtocolType.FIX;

                    default:
                        return ProtocolType.UNDEFINED;
                }
            }
            catch (Exception e)
            {
                Log.e(null, "Unable to parse host from uri protocol", e);
                return ProtocolType.UNDEFINED;
            }
        }
    }

    /// <summary>
    /// UNDEFINED is the first member and therefore 0, which is also the default value of Page.
    /// </summary>
    public enum ProtocolPage
    {
        UNDEFINED,
        DASHBOARD,
        BALANCE,
        INVOICES,
        SERVICES,
        SERVICE_DETAILS,
        RECHARGES,
        MORE,
        OFFERS,
        OFFER_DETAILS,
        CONTACT,
        PAYMENTS,
        POLICY,
        CALENDAR_OFFER,
        INFO,
        DIALER,
        SMS
    }

    public enum ProtocolType
    {
        UNDEFINED,
        MOBILE,
        FIX
    }
}
