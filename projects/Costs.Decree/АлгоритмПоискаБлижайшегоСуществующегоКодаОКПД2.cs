/*
 * Finds the closest current entry of an OKPD2 directory for a code. It tries the code itself and
 * then ever shorter dot-separated prefixes, returning the first candidate the directory contains
 * and marks Актуален, or null if none qualifies.
 */
using Costs.Decree.Dictionary.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using static Costs.Decree.Dictionary.КлассификаторStandard;
using static Costs.Decree.ЗапретПо14СтStringAnalysis;

namespace Costs.Decree
{
    /// <summary>
    /// Алгоритм поиска ближайшего существующего кода ОКПД2 из справочника.
    /// </summary>
    public class АлгоритмПоискаБлижайшегоСуществующегоКодаОКПД2
    {
        public static IЭлементСправочника FindNearest(IПростойСправочник справочникОКПД2, string code)
        {
            if (string.IsNullOrEmpty(code))
                return null;
            foreach (var checkCode in GetCodesToCheck(code))
            {
                if (справочникОКПД2.Contains(checkCode))
                {
                    var result = справочникОКПД2.GetЭлемент(checkCode);
                    if (result.Актуален)
                        return result;
                }
            }

            return null;
        }

        private static IEnumerable<string> GetCodesToCheck(string code)
        {
            yield return code;

            var updkCode = code.Length == 12 ? code.Substring(0, 11) + "0" : code;
            var digitGroups = updkCode.Split('.');
            for (int i = digitGroups.Length; i > 0; i--)
            {
                yield return string.Join(".", digitGroups.Take(i).ToArray());
            }
        }
    }       
}
