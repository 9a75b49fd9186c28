using System;

namespace App
{
    internal sealed partial class Bim360Connector
    {
        /// <summary>Whether a Glue id (folder or model) is not set.</summary>
        internal static bool IsEmptyId(string id)
        {
            return string.IsNullOrWhiteSpace(id) || string.Equals(id, Guid.Empty.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
