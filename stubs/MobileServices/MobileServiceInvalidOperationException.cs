// Replacement for Microsoft.Azure.Mobile.Client (not served here): the error of a failed backend request.
using System;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace Microsoft.WindowsAzure.MobileServices
{
    /// <summary>
    /// A backend request that answered with a non-success status (or with no response at all).
    /// </summary>
    public class MobileServiceInvalidOperationException : InvalidOperationException
    {
        public MobileServiceInvalidOperationException(string message, HttpRequestMessage request, HttpResponseMessage response, JObject value)
            : base(message)
        {
            Request = request;
            Response = response;
            Value = value;
        }

        public HttpRequestMessage Request { get; }

        public HttpResponseMessage Response { get; }

        /// <summary>
        /// The error body when it is a JSON object, else null.
        /// </summary>
        public JObject Value { get; }
    }
}
