/*
 * Turns a failed mobile-service call into an InvalidOperationMessage for error reports. It reads
 * the request body, parses the response body as JSON into the message object, and copies the
 * status, reason, URL and method. A parse failure does not throw; it leaves a descriptive or raw
 * text in Message. Any other failure is tracked with App Center, and the partly filled result is
 * still returned.
 */
using System.Diagnostics;
using System.Threading.Tasks;

using TalveNex.TimeManagerApp.Library.ResponseObjects;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    internal static class MobileServiceHelper
    {
        /// <summary>
        /// Returns null only for a null exception; otherwise it returns an object, possibly only
        /// partly filled.
        /// </summary>
        public static async Task<InvalidOperationMessage> ExtractError(MobileServiceInvalidOperationException mobileEx)
        {
            if (mobileEx == null)
                return null;

            var result = new InvalidOperationMessage();
            string mobileServiceResponse = null;

            // The request body is read only for non-GET requests that carry content.
            try
            {
                // Get the response content and headers
                if (mobileEx.Request != null && mobileEx.Request.Method != System.Net.Http.HttpMethod.Get && mobileEx.Request.Content != null)
                    result.RequestContent = await mobileEx.Request.Content.ReadAsStringAsync();

                if (mobileEx.Response != null)
                {
                    // Process the response
                    if (mobileEx.Response.Content != null)
                    {
                        mobileServiceResponse = await mobileEx.Response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        if (!string.IsNullOrWhiteSpace(mobileServiceResponse))
                        {
                            // PopulateObject sets only the properties present in the JSON and
                            // leaves the rest of result as it was; the response metadata assigned
                            // afterwards overrides any matching fields.
                            try
                            {
                                // Extract the Errors
                                JsonConvert.PopulateObject(mobileServiceResponse, result);
                            }
                            catch (System.Exception)
                            {
                                // Malformed JSON keeps the raw body in Message, with a prefix that
                                // sets it apart from a message sent by the server.
                                result.Message = "Unable to parse response as JSON: " + mobileServiceResponse;
                            }
                        }
                        else
                            result.Message = "<NO JSON RESPONSE>";
                    }
                    else
                        result.Message = "<NO RESPONSE>";

                    // Assign other properties
                    result.ReasonPhrase = mobileEx.Response.ReasonPhrase;
                    result.StatusCode = mobileEx.Response.StatusCode;
                    result.RequestUrl = mobileEx.Request.RequestUri;
                    result.RequestMethod = mobileEx.Request.Method.ToString();
                }

                // Extract the value from JObject
                result.ResponseValue = mobileEx.Value?.ToString();
            }
            catch (System.Exception ex)
            {
                // Tracks the extraction failure together with the raw response text, then uses
                // that raw text, or null if the body was never read, as the message.
                Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Method", nameof(ExtractError) },
                    { "ErrorMessage", "Error extracting mobile service error response!" },
                    { "ResponseString", mobileServiceResponse ?? "NULL"}
                });

                // use the raw string if unable to populate the object
                result.Message = mobileServiceResponse;
            }

            return result;
        }
    }
}
