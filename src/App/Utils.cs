/*
 * Helpers that turn query-list rows and SDK call results into typed values. SDK calls go through
 * QueryExecutor, which runs the request, builds the error text and throws an ArgumentException
 * carrying it when the call did not succeed. QueryListHelper.ReadRows builds on that to return
 * result rows, and ItemTypeResolver reads the item type from a row field whose name comes from
 * ThirdStringTable.
 */
using System;
using System.Linq;
using FourProjectsAPI.QueryListService;
using Talnelia.Viewpoint;
using FourProjectsAPI;
using Talnelia.Viewpoint.Items;
using System.Collections.Generic;
using TalneliaLogger;

namespace App
{
    static class GuidExtensions
    {
        private static void ThrowInvalidGuid()
        {
            throw new ArgumentException(EmbeddedStringReader.ReadString(280359));
        }

        /// <summary>
        /// On a parse failure the result comes from ifError.Ret with a Guid.Empty supplier; when no
        /// action is passed, ThrowInvalidGuid is used and an ArgumentException is thrown.
        /// </summary>
        public static Guid ParseGuid(this string value, Action ifError = null)
        {
            ifError = ifError ?? new Action(ThrowInvalidGuid);

            Guid outValue = Guid.Empty;
            return Guid.TryParse(value, out outValue)
                ? outValue
                : (ifError.Ret(() => Guid.Empty));
        }

        /// <summary>
        /// Guid.Empty maps to defaultValue, an empty string unless given; any other value uses
        /// Guid.ToString's default hyphenated form.
        /// </summary>
        public static string ToStringOrDefault(this Guid value, string defaultValue = "")
        {
            return !Guid.Empty.Equals(value)
                   ? value.ToString()
                   : defaultValue;
        }
    }

    sealed class ItemTypeResolver
    {
        /// <summary>
        /// Strict variant: a missing field makes First throw, and a value that is no ItemType name
        /// makes Enum.Parse throw.
        /// </summary>
        internal static ItemType GetItemType(QueryListResponseRowInfo row)
        {
            return (ItemType)Enum.Parse(typeof(ItemType), QueryListHelper.GetFieldValue(row, ThirdStringTable.Fourth));
        }

        /// <summary>
        /// Tolerant variant: null or unrecognised text yields ItemType.None instead of an
        /// exception.
        /// </summary>
        internal static ItemType GetItemType(string itemTypeString)
        {
            ItemType outData;
            return Enum.TryParse(itemTypeString, out outData)
                   ? outData
                   : ItemType.None;
        }

        /// <summary>
        /// The lambda captures itemType, so the predicate can be passed to methods taking
        /// Predicate&lt;T&gt;, such as List&lt;T&gt;.Find.
        /// </summary>
        internal static System.Predicate<ItemTreeNode> CreateItemTypePredicate(ItemType itemType)
        {
            return X => X.Type == itemType;
        }
    }

    static class QueryListHelper
    {
        internal static string GetFieldValue(QueryListResponseRowInfo row, string fieldName)
        {
            // Matching is culture-aware and case-insensitive, and the first match wins; if no
            // field matches, First throws InvalidOperationException.
            return row.Field.First(f => f.Name.Equals(fieldName, StringComparison.CurrentCultureIgnoreCase)).Value;
        }

        /// <summary>
        /// Requested names that are absent are simply left out. The dictionary uses the default
        /// comparer, so lookups in it are case-sensitive and two fields with the exact same name
        /// make ToDictionary throw.
        /// </summary>
        internal static Dictionary<string, string> GetFieldValues(QueryListResponseRowInfo row, IEnumerable<string> fieldNames)
        {
            return row.Field.Where(f => fieldNames.Contains(f.Name, StringComparer.CurrentCultureIgnoreCase))
                            .ToDictionary(f => f.Name, f => f.Value);
        }

        internal static IEnumerable<QueryListResponseRowInfo> ReadRows(Func<SdkResult> sdkReq, String customMessageError)
        {
            return QueryExecutor.ExecuteQuery(sdkReq, customMessageError).ProcessIfIs<QueryListResult>().Rows;
        }
    }

    static class QueryExecutor
    {
        internal static SdkResult ExecuteQuery(Func<SdkResult> sdkReq, String customMessageError)
        {
            // The request runs before the message is chosen so that its ErrorMessage can feed
            // Adapte, depending on the AllowCustomErrorMessage setting.
            SdkResult result = sdkReq.Invoke();
            customMessageError = customMessageError.Adapte(CV.CH.I.IfIs(ConstSettings360Sync.AllowCustomErrorMessage,
                                                                        result.ErrorMessage,
                                                                        default(String)));

            // Only the throw matters here; the returned count flag is discarded.
            ProcessResult(result, customMessageError);

            return result;
        }

        /// <summary>
        /// Same flow as ExecuteQuery, but the checked result is passed through
        /// ProcessIfIs&lt;T&gt;, with T limited to ResultBase types.
        /// </summary>
        internal static T ExecuteQuery2<T>(Func<SdkResult> sdkReq, String customMessageError) where T : FourProjectsAPI.ResultBase
        {
            SdkResult result = sdkReq.Invoke();
            customMessageError = customMessageError.Adapte(CV.CH.I.IfIs(ConstSettings360Sync.AllowCustomErrorMessage,
                                                                        result.ErrorMessage,
                                                                        default(String)));

            ProcessResult(result, customMessageError);

            return result.ProcessIfIs<T>();
        }

        /// <summary>
        /// A successful call with zero rows returns false without throwing; only a failed call
        /// throws.
        /// </summary>
        private static Boolean ProcessResult(SdkResult sdkResult, String customMessageError)
        {
            if (!sdkResult.Succeeded)
                throw new ArgumentException(customMessageError);

            return 0 != sdkResult.TotalCount;
        }
    }

    /// <summary>
    /// Each property read calls EmbeddedStringReader again, since nothing is cached; the same holds
    /// for every table below.
    /// </summary>
    struct FirstStringTable
    {
        public static String First
        {
            get { return EmbeddedStringReader.ReadString(280495); }
        }

        public static String Second
        {
            get { return EmbeddedStringReader.ReadString(280530); }
        }

        public static String Third
        {
            get { return EmbeddedStringReader.ReadString(280569); }
        }
    }

    struct SecondStringTable
    {
        public static String First
        {
            get { return EmbeddedStringReader.ReadString(280604); }
        }

        public static String Second
        {
            get { return EmbeddedStringReader.ReadString(280621); }
        }

        public static String Third
        {
            get { return EmbeddedStringReader.ReadString(280638); }
        }
    }

    struct ThirdStringTable
    {
        public static String First
        {
            get { return EmbeddedStringReader.ReadString(280659); }
        }

        public static String Second
        {
            get { return EmbeddedStringReader.ReadString(26210); }
        }

        public static String Third
        {
            get { return EmbeddedStringReader.ReadString(280676); }
        }

        /// <summary>
        /// ItemTypeResolver.GetItemType(row) uses this value as the name of the field holding the
        /// item type.
        /// </summary>
        public static String Fourth
        {
            get { return EmbeddedStringReader.ReadString(280681); }
        }
    }

    struct FourthStringTable
    {
        public static String First
        {
            get { return EmbeddedStringReader.ReadString(280698); }
        }

        public static String Second
        {
            get { return EmbeddedStringReader.ReadString(280745); }
        }
    }
}
