// Part of the plain backend stand-in (stubs/Backend): JSON replies with Newtonsoft (the app's DTO names)
// and the JWTs it mints and reads (Easy Auth token, device token, bearer tokens of the sign-in stand-in).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TimeManager.Backend
{
    /// <summary>
    /// Replies and request bodies in Newtonsoft JSON, as the app's client reads and writes them.
    /// </summary>
    internal static class Reply
    {
        private static readonly JsonSerializerSettings ReadSettings = new JsonSerializerSettings
        {
            // Sync rows keep their date strings exactly as sent.
            DateParseHandling = DateParseHandling.None,
        };

        public static IResult Json(object value, int status = 200)
        {
            var text = value is JToken token ? token.ToString(Formatting.None) : JsonConvert.SerializeObject(value);
            return Results.Text(text, "application/json", Encoding.UTF8, status);
        }

        /// <summary>An error body as the app reads it (InvalidOperationMessage: "message").</summary>
        public static IResult Message(int status, string message) => Json(new JObject { ["message"] = message }, status);

        /// <summary>The body as <typeparamref name="T"/>; null when empty or not valid JSON of that shape.</summary>
        public static async Task<T> ReadBodyAsync<T>(HttpRequest request) where T : class
        {
            using (var reader = new StreamReader(request.Body, Encoding.UTF8))
            {
                var text = await reader.ReadToEndAsync();
                try
                {
                    return JsonConvert.DeserializeObject<T>(text, ReadSettings);
                }
                catch (JsonException)
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Compact JWTs: HMAC-SHA256 signed with a key of this process, or read without a signature check.
    /// </summary>
    internal static class Jwt
    {
        public static string Create(JObject payload, byte[] key)
        {
            var unsigned = Encode(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")) + "." +
                Encode(Encoding.UTF8.GetBytes(payload.ToString(Formatting.None)));
            using (var hmac = new HMACSHA256(key))
                return unsigned + "." + Encode(hmac.ComputeHash(Encoding.ASCII.GetBytes(unsigned)));
        }

        /// <summary>The payload of a three-part token, or null when it does not decode.</summary>
        public static JObject ReadPayload(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return null;
            var parts = token.Trim().Split('.');
            if (parts.Length != 3)
                return null;
            try
            {
                return JObject.Parse(Encoding.UTF8.GetString(Decode(parts[1])));
            }
            catch (Exception ex) when (ex is FormatException || ex is JsonException || ex is ArgumentException)
            {
                return null;
            }
        }

        /// <summary>The payload when the token carries this process's signature, else null.</summary>
        public static JObject ReadSigned(string token, byte[] key)
        {
            var payload = ReadPayload(token);
            if (payload == null)
                return null;
            token = token.Trim();
            var dot = token.LastIndexOf('.');
            byte[] expected;
            using (var hmac = new HMACSHA256(key))
                expected = hmac.ComputeHash(Encoding.ASCII.GetBytes(token.Substring(0, dot)));
            try
            {
                return CryptographicOperations.FixedTimeEquals(expected, Decode(token.Substring(dot + 1))) ? payload : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>True when the payload has a numeric exp later than now.</summary>
        public static bool IsLive(JObject payload)
        {
            var exp = payload?["exp"];
            if (exp == null || (exp.Type != JTokenType.Integer && exp.Type != JTokenType.Float))
                return false;
            return DateTimeOffset.FromUnixTimeSeconds((long)exp.Value<double>()) > DateTimeOffset.UtcNow;
        }

        private static string Encode(byte[] bytes) =>
            Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

        private static byte[] Decode(string text)
        {
            var base64 = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
        }
    }
}
