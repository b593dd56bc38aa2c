// Replacement for the vendor toolkit's TalveNex.Toolkit.Base.Helpers.Dict (not served by any registry).
using System.Collections.Generic;

namespace TalveNex.Toolkit.Base.Helpers
{
    /// <summary>
    /// A string dictionary, as used for error and event properties.
    /// </summary>
    public class Dict : Dictionary<string, string>
    {
        public Dict()
        {
        }

        public Dict(IDictionary<string, string> dictionary) : base(dictionary)
        {
        }
    }
}
