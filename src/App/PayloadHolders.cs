/*
 * Sealed holder classes each keep one value in a static field, so whichever code assigns it shares
 * that single value process-wide.
 */
using System.Collections.Generic;
using Alphaleonis.Win32.Network;
using Microsoft.SharePoint.Client.Search.Query;

namespace App
{
    internal sealed class PayloadHolder001
    {
        internal static TaskFilterItem Payload;
    }

    internal sealed class PayloadHolder002
    {
        internal static PayloadValue Payload;
    }

    internal sealed class SessionEnumeratorHolder001
    {
        /// <summary>
        /// Starts null; its enumeration position is shared, so each MoveNext by any caller advances
        /// it for all.
        /// </summary>
        internal static IEnumerator<SessionInfo> Sessions;
    }

    internal sealed class PayloadHolder003
    {
        internal static ITaskTrigger Payload;
    }

    internal sealed class ResultTableHolder001
    {
        internal static ResultTable Result;
    }

    internal sealed class PropertyMapHolder001
    {
        /// <summary>
        /// Starts null until a dictionary is assigned.
        /// </summary>
        internal static Dictionary<string, object> Properties;
    }
}
