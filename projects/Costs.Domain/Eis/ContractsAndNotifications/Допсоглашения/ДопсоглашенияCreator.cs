/*
 * Merges the versions of one contract into its highest-version record and attaches to it a list of
 * supplementary agreements. Each version that carries a modification with a document date gives
 * one agreement. Versions without a modification, or whose modification has no date, add nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Mirivex.Clr;

namespace Costs.Eis.ContractsAndNotifications.Допсоглашения
{
    internal static class ДопсоглашенияCreator
    {
        public static Контракт CombineКонтрактVersions(List<Контракт> контракты)
        {
            // The version with the greatest Версия is the one returned. Its object gets the
            // agreements list, and the other versions are only read for their modifications.
            var контракт = контракты.MaxBy(x => x.Версия);

            // The chosen version is part of the input, so its own modification, if any, also
            // becomes an agreement.
            контракт.ДопСоглашения = CreateДопСоглашения(контракты);

            return контракт;
        }

        private static IList<ДопСоглашение> CreateДопСоглашения(List<Контракт> контракты)
        {
            return контракты.Where(x => x.Modification != null)
                .Select(x => CreateДопСоглашение(x)).Where(x => x != null).ToList();
        }

        private static ДопСоглашение CreateДопСоглашение(Контракт контракт)
        {
            var modification = контракт.Modification;
            // An undated modification produces null, which CreateДопСоглашения filters out, so
            // such a version never appears in the list.
            if (modification == null || !modification.ДатаДокумента.HasValue)
            {
                return null;
            }

            // The specification sums are recalculated before GetСуммаКонтракта is read, because
            // that contract total is the fallback amount when the modification gives no Сумма.
            контракт.CalculateСуммыСпецификации();

            var соглашение =
                new ДопСоглашение(modification.ДатаДокумента.Value,
                    modification.Сумма ?? контракт.GetСуммаКонтракта());

            соглашение.ПричинаИзмененияКонтракта = modification.ПричинаИзмененияКонтракта;

            // A modification description that is null, empty or whitespace falls back to
            // ModificationDescription.
            if (!String.IsNullOrWhiteSpace(modification.Описание))
            {
                соглашение.Описание = modification.Описание;
            }
            else
            {
                соглашение.Описание = modification.ModificationDescription;
            }

            соглашение.Номер = modification.Номер;

            return соглашение;
        }
    }
}
