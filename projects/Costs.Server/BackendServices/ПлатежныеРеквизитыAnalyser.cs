/*
 * Works out which customer payment-detail records are new, given plain payment values and
 * universal contract details. Records are matched on a key of three fields: the settlement
 * account, the personal account and the БИК. Universal details are handled first, and only those
 * with the ДляОплатыРаботПоРегиональнойПрограмме purpose are used. Plain values are then checked
 * against both the existing records and the new universal ones. So an account that appears in both
 * sources yields a single record, taken from the universal source.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using MoreLinq;
using System.Linq;

namespace Costs.Server.BackendServices
{
    public class ПлатежныеРеквизитыAnalyser
    {
        public ICollection<ПлатежныеРеквизитыЗаказчика> ExtractNew(
            IEnumerable<ПлатежныеРеквизитыValue> платежныеРеквизитыValues,
            IEnumerable<УниверсальныеПлатежныеРеквизитыВКонтракте> универсальные,
            Заказчик заказчик,
            IList<ПлатежныеРеквизитыЗаказчика> allПрs)
        {
            // Built first so the plain values below can be checked against these new records as
            // well as against allПрs.
            List<ПлатежныеРеквизитыЗаказчика> newУПрs = ExtractNew(
                    универсальные,
                    allПрs)
                .Select(x => ПлатежныеРеквизитыЗаказчика.MapFrom(x, заказчик))
                .ToList();

            List<ПлатежныеРеквизитыЗаказчика> newПРs = ExtractNew(
                    платежныеРеквизитыValues,
                    allПрs.Concat(newУПрs))
                .Select(x => ПлатежныеРеквизитыЗаказчика.MapFrom(x, заказчик))
                .ToList();

            return newУПрs.Concat(newПРs).ToList();
        }

        internal ICollection<УниверсальныеПлатежныеРеквизитыВКонтракте> ExtractNew(
            IEnumerable<УниверсальныеПлатежныеРеквизитыВКонтракте> input,
            IEnumerable<ПлатежныеРеквизитыЗаказчика> oldПрзs)
        {
            var oldKeys = MoreEnumerable.ToHashSet(oldПрзs.Select(x => GetKeyЗ(x)).Distinct());

            // DistinctBy keeps the first item for each key, so input order decides which duplicate
            // survives.
            return input.Where(x => x.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.ДляОплатыРаботПоРегиональнойПрограмме)
                .Select(x => (key: GetKeyУ(x), ўПзк: x))
                .Where(x => !oldKeys.Contains(x.key))
                .DistinctBy(x => x.key)
                .Select(x => x.ўПзк)
                .ToList();
        }

        internal ICollection<ПлатежныеРеквизитыValue> ExtractNew(IEnumerable<ПлатежныеРеквизитыValue> input,
            IEnumerable<ПлатежныеРеквизитыЗаказчика> oldПрзs)
        {
            var oldKeys = MoreEnumerable.ToHashSet(oldПрзs.Select(x => GetKeyЗ(x)).Distinct());

            // Same rule as the universal overload but with no purpose filter; a key already in
            // oldKeys is dropped even if other fields differ.
            return input.Select(x => (key: GetKeyV(x), прV: x))
                .Where(x => !oldKeys.Contains(x.key))
                .DistinctBy(x => x.key)
                .Select(x => x.прV)
                .ToList();
        }

        /// <summary>
        /// Null fields become "", so ("", "123", "X") and (null, "123", "X") give the same key.
        /// </summary>
        private static (string, string, string) GetKeyЗ(ПлатежныеРеквизитыЗаказчика x)
        {
            return (x.НомерРасчетногоСчета ?? "", x.НомерЛицевогоСчета ?? "", x.БИК ?? "");
        }

        private static (string, string, string) GetKeyV(ПлатежныеРеквизитыValue x)
        {
            return (x.НомерРасчетногоСчета ?? "", x.НомерЛицевогоСчета ?? "", x.БИК ?? "");
        }

        private static (string, string, string) GetKeyУ(УниверсальныеПлатежныеРеквизитыВКонтракте x)
        {
            // The field order matches GetKeyЗ so that tuples from different types compare by
            // value.
            return (x.НомерБанковскогоСчета ?? "", x.НомерЛицевогоСчета ?? "", x.БИКБанка ?? "");
        }
    }
}
