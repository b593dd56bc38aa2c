/*
 * Collects details of a failed HTTP exchange: request URL, method and body, status code, reason
 * phrase and response text. Only Message has a fixed JSON name, "message".
 */
using System.Net;
using Newtonsoft.Json;

namespace TalveNex.TimeManagerApp.Library.ResponseObjects
{
    public class InvalidOperationMessage
    {
        public InvalidOperationMessage() { }

        public System.Uri RequestUrl { get; set; }

        public string RequestContent { get; set; }

        public HttpStatusCode StatusCode { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        public string ReasonPhrase { get; set; }

        public string ResponseValue { get; set; }

        public string RequestMethod { get; set; }
    }
}
