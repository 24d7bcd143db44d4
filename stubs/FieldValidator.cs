// A stand-in for the support framework's field checks: only the member the program calls.
using System;

namespace HP.SupportFramework.Common.Security
{
    public static class FieldValidator
    {
        /// <summary>
        /// True for an absolute http or https URL with a non-empty query.
        /// </summary>
        public static bool IsValidURLWithQuery(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && uri.Query.Length > 1;
        }
    }
}
