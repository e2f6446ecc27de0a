/*
 * Search outcome holding the matched purchase ids or an error, plus extension helpers that
 * classify it.
 */
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ЗакупкаDtoSearch
{
    public class ЗакупкаDtoSearchResults
    {
        public static ЗакупкаDtoSearchResults Empty = new ЗакупкаDtoSearchResults();

        public string SearchPattern;
        public int? ЗаказчикId;

        public ISet<int> ЗакупкаIds = new HashSet<int>();

        public string Error;
    }

    public static class ЗакупкаDtoSearchResultsExtensions
    {
        /// <summary>
        /// An error also counts as empty, so IsEmpty is true whenever IsError is true. A null
        /// result counts as empty but not as an error.
        /// </summary>
        public static bool IsEmpty(this ЗакупкаDtoSearchResults res) {
            return res == null || !string.IsNullOrEmpty(res.Error) || 
                   res.ЗакупкаIds.Count == 0;
        }

        public static bool IsError(this ЗакупкаDtoSearchResults res) {
            return res != null && !string.IsNullOrEmpty(res.Error);
        }
    }
}
