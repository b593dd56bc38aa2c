/*
 * Builds string property maps that describe a MobileServiceInvalidOperationException and reports
 * the exception with them through App Center Crashes.TrackError. Both tracking methods start from
 * the view model properties given by AppCenterHelper, add the exception's request details and the
 * calling member name, and then report. TryExtractMessage instead writes the error extracted by
 * MobileServiceHelper into a dictionary the caller supplies. TrackMobileServiceErrorWithResponse
 * also tries to attach that extracted error or, failing that, the raw response body.
 */
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.ViewModels;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    internal static class AppCenterExtensions
    {
        private const string MobileExCallingMethodKey = "MobileEx-CallingMethod";

        /// <summary>
        /// Adds the extracted error fields to the caller's dictionary, and callerName is filled in
        /// at the call site unless it is passed. Because it uses Add, a key that is already present
        /// makes the dictionary throw, so a second call on the same dictionary fails whenever
        /// extraction returned something.
        /// </summary>
        public static async Task TryExtractMessage(
            this IDictionary< string, string > properties,
            MobileServiceInvalidOperationException mobileEx,
            [CallerMemberName]string callerName = null)
        {
            // May be null so check for null first!
            var mobileMessage = await MobileServiceHelper.ExtractError(mobileEx);

            if (mobileMessage != null)
            {
                properties.Add("MobileServiceMessage", mobileMessage.Message ?? string.Empty);
                properties.Add("MobileServiceStatusCode", mobileMessage.StatusCode.ToString());
                properties.Add("MobileServiceRequestUrl", mobileMessage.RequestUrl.ToString());
                properties.Add("MobileServiceRequestMethod", mobileMessage.RequestMethod);
            }

            // The calling method is added only when absent, so a value placed earlier, for example
            // by a tracking method, is kept.
            if (!properties.ContainsKey(MobileExCallingMethodKey))
            {
                properties.Add(MobileExCallingMethodKey, callerName);
            }
        }

        [Obsolete("Needs work!")]
        public static void TrackMobileServiceError(
            this MobileServiceInvalidOperationException mobileEx,
            BaseViewModel viewModel,
            string errorMessage,
            [CallerMemberName]string callerName = null)
        {
            // An extension method can be invoked on a null reference, so null is checked
            // explicitly.
            if (mobileEx is null) throw new ArgumentNullException(nameof(mobileEx));

            // The view model properties are copied into a new dictionary, and the collection
            // initializer adds the fixed keys with Add. If any of those keys already came from the
            // copied properties, this throws.
            var mobileProperties =
                new Dictionary< string, string>(
                    AppCenterHelper.InitializeViewModelProperties(viewModel, false, nameof(TrackMobileServiceError))
                )
                {
                    {"ErrorMessage", errorMessage},
                    {"ExceptionType", mobileEx.GetType().Name},
                    {"MobileEx-Message", mobileEx.Message},
                    {"MobileEx-Value", mobileEx.Value?.ToString()},
                    {"MobileEx-RequestUri", mobileEx.Request.RequestUri.AbsoluteUri},
                    {"MobileEx-RequestMethod", mobileEx.Request.Method.Method},
                    {MobileExCallingMethodKey, callerName}
                };

            Crashes.TrackError(mobileEx, mobileProperties);
        }

        /// <summary>
        /// Adds response details to the same properties as TrackMobileServiceError. The report is
        /// made in the finally block, so it still happens if extraction or reading the body throws,
        /// and that exception then reaches the caller.
        /// </summary>
        public static async Task TrackMobileServiceErrorWithResponse(
            this MobileServiceInvalidOperationException mobileEx,
            BaseViewModel viewModel,
            string errorMessage,
            [CallerMemberName]string callerName = null)
        {
            if (mobileEx is null) throw new ArgumentNullException(nameof(mobileEx));

            // Create the error properties dictionary
            var mobileProperties =
                new Dictionary< string, string>(
                    AppCenterHelper.InitializeViewModelProperties(viewModel, false, nameof(TrackMobileServiceErrorWithResponse))
                )
                {
                    {"ErrorMessage", errorMessage},
                    {"ExceptionType", mobileEx.GetType().Name},
                    {"MobileEx-Message", mobileEx.Message},
                    {"MobileEx-Value", mobileEx.Value?.ToString()},
                    {"MobileEx-RequestUri", mobileEx.Request.RequestUri.AbsoluteUri},
                    {"MobileEx-RequestMethod", mobileEx.Request.Method.Method},
                    {MobileExCallingMethodKey, callerName}
                };

            // Does the MobileEx have a Response?
            // Track it. If we extract the message, this doesn't matter, we
            // won't have a response or any content (which could have PII).
            try
            {
                var responseMessage = await MobileServiceHelper.ExtractError(mobileEx);
                if (responseMessage != null)
                {
                    mobileProperties.Add("MobileEx-ResponseMessage", responseMessage.Message);
                    mobileProperties.Add("MobileEx-ResponseStatusCode", responseMessage.StatusCode.ToString());
                    mobileProperties.Add("MobileEx-ResponseReasonPhrase", responseMessage.ReasonPhrase);
                    // Returning here still runs the finally block, so the report carries the
                    // extracted fields and the raw body is never read.
                    return;
                }

                // If no response, but mobileEx has content
                if (mobileEx.Response != null && mobileEx.Response.Content != null)
                {
                    // This is reached only when no error could be extracted, and the body is
                    // attached only when it holds non-whitespace text.
                    var content = await mobileEx.Response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        mobileProperties.Add("MobileEx-ServiceResponse", content);
                    }
                }

            }
            finally
            {
                Crashes.TrackError(mobileEx, mobileProperties);
            }
        }
    }
}
