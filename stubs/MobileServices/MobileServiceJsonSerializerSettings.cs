// Replacement for Microsoft.Azure.Mobile.Client (not served here): serializer settings of the sync tables,
// and the options of a pull.
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Microsoft.WindowsAzure.MobileServices
{
    /// <summary>
    /// Newtonsoft settings with a switch for camelCase JSON property names.
    /// </summary>
    public class MobileServiceJsonSerializerSettings : JsonSerializerSettings
    {
        private bool _camelCasePropertyNames;

        public bool CamelCasePropertyNames
        {
            get => _camelCasePropertyNames;
            set
            {
                _camelCasePropertyNames = value;
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = value ? new CamelCaseNamingStrategy() : new DefaultNamingStrategy()
                };
            }
        }
    }

    /// <summary>
    /// Options of a sync table's pull.
    /// </summary>
    public class PullOptions
    {
        /// <summary>
        /// Rows asked for per request.
        /// </summary>
        public int MaxPageSize { get; set; } = 50;
    }
}
