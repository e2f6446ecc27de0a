/*
 * Runs an OKPD text search on IOKPDSearchService according to the classifier version, and defines
 * the result shapes for such searches. Only Окпд2 is served, through SearchOkpd2; Окпд1 and any
 * other value throw NotImplementedException. IndexSearchResult renders the words used and each
 * code with its lot count as text.
 */
using System;
using System.Net.Http;
using System.Text;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public static class OKPDSearchServiceExtension
    {
        public static OkpdSearchResponse SearchOkpd(this IOKPDSearchService self, string pattern, bool matchPhrase, OkpdVersion okpdVer)
        {
            try
            {
                switch (okpdVer)
                {
                    case OkpdVersion.Окпд1:
                        throw new NotImplementedException("ОКПД не поддерживается");
                    case OkpdVersion.Окпд2:
                        return self.SearchOkpd2(pattern, matchPhrase);
                    default:
                        throw new NotImplementedException();
                }
            }
            catch (HttpRequestException e)
            {
                // Unwraps to the innermost exception and throws that, so callers see the root
                // cause; with no inner exception the same one is thrown again.
                throw e.GetBaseException();
            }
        }
    }

    public class OKPDItem
    {
        public string okpdCode { get; set; }
        public int lotCount { get; set; }
    }

    public class IndexSearchResult
    {
        public OkpdVersion ver { get; set; }
        public OKPDItem[] okpds { get; set; }
        public string[] usedWords { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();

            // Null usedWords or okpds arrays are swapped for empty ones, so the text still prints
            // its headers instead of throwing.
            sb.AppendFormat("Использованы слова:{0}", string.Join(",", usedWords ?? new string[]{}));
            sb.AppendLine();
            sb.AppendLine("Найдены ОКПД:");
            foreach (var okpd in okpds ?? new OKPDItem[]{})
            {
                sb.AppendFormat("ОКПД:{0} количество лотов:{1}", okpd.okpdCode, okpd.lotCount);
                sb.AppendLine();
            }

            return sb.ToString();
        }
    }
}
