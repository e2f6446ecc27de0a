using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Models;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Decree
{
    /// <summary>
    /// Предоставляет набор методов расширения для конвертирования 
    /// объектов справочника <see cref="IКТРУ"/> (НСИ КТРУ) в объекты <see cref="DecreeKtru"/>
    /// что упрощает посик и отображение данных во frontend.
    /// </summary>
    public static class KtruToDecreeKtruMapper
    {
        /// <summary>
        /// Преобразует  <see cref="IКТРУ"/> (НСИ КТРУ) в объект <see cref="DecreeKtru"/>.
        /// </summary>
        /// <param name="ktru">КТРУ (НСИ КТРУ) для преобразования</param>
        /// <param name="dict">Справочник ОКПД2</param>
        public static DecreeKtru Map(this IКТРУ ktru, IПростойСправочник dict)
        {
            // A null source maps to null rather than throwing, so callers may pass entries
            // straight from a lookup.
            if (ktru == null)
                return null;

            // FindNearest must return a non-null result; only its Код may be null, in which case
            // NearestCode is left null.
            var nearestCode = АлгоритмПоискаБлижайшегоСуществующегоКодаОКПД2
                .FindNearest(dict, ktru.КодОКПД).Код;
            var res = new DecreeKtru
            {
                KtruCode = ktru.Код,
                NearestCode = nearestCode == null ? null : new Постановления.КодОкпд2(nearestCode),
                OriginalCode = new Постановления.КодОкпд2(ktru.КодОКПД),
                // % как минимум код 11.06.10.000-00000007 не содержит классификаторов %
                Classifiers = ktru.Классификации?.Select(x => new DecreeKtruClassifierCode
                {
                    Type = x.IsНКМИ() ? DecreeKtruClassifierCodeType.Nkmi : DecreeKtruClassifierCodeType.Okpd2,
                    Code = x.Код
                }).ToList() ?? new List<DecreeKtruClassifierCode>(),
                Actual = ktru.Актуален,
            };

            return res;
        }
    }
}
