/*
 * Shows a contract termination document as one row of the execution document list, reading its
 * date, number and file count from the wrapped entity. The row's name comes from its termination
 * reason code, looked up in a table built once from embedded reference data.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Costs.Domain.Контракты;
    using Costs.Domain.ReadonlyСправочники;

    internal class РасторжениеRowViewModel : ДокументИсполненияRowViewModel
    {
        private const string ТипИсполнения_Расторжение_Caption = "Расторжение";

        private readonly string _этапCaption;
        /// <summary>
        /// Shared by all rows and built on the first lookup with a non-null code; until then it
        /// stays null.
        /// </summary>
        private static Dictionary<string, ПричинаРасторженияКонтрактаДокумент> причинаРасторженияКонтрактаДокументCache;

        public РасторжениеRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении, Расторжение entity, bool многоЭтапов, string этапCaption)
            : base(информацияОбИсполнении, entity, многоЭтапов, этапCaption)
        {
            _этапCaption = этапCaption;
        }

        /// <summary>
        /// The copy wraps a copy of the entity and keeps the same execution info, stage flag and
        /// stage caption.
        /// </summary>
        public override ДокументИсполненияRowViewModel CreateCopy() =>
            new РасторжениеRowViewModel(ИнформацияОбИсполнении, Документ.CreateCopy(), МногоЭтапов, _этапCaption);

        private Расторжение Документ => (Расторжение)Entity;
        public override DateTime? ДатаДокумента => Документ.ДатаДокумента;
        public override string НомерДокумента => Документ.НомерДокумента;
        public override string ТипИсполнения => ТипИсполнения_Расторжение_Caption;
        public override int КоличествоФайлов => Документ.Файлы.Count;

        public override string НазваниеДокумента =>
            GetПричинаРасторженияКонтрактаДокумент(Документ.ПричинаРасторженияКонтрактаДокументCode)?.Name;

        private static ПричинаРасторженияКонтрактаДокумент GetПричинаРасторженияКонтрактаДокумент(string code)
        {
            // A null code gives a null name without building the cache.
            if (code == null)
                return null;

            if (причинаРасторженияКонтрактаДокументCache == null)
            {
                причинаРасторженияКонтрактаДокументCache =
                    new EmbeddedDataReader().ReadПричинаРасторженияКонтракта().SelectMany(x => x.Documents)
                        .GroupBy(x => x.Code).Select(g => g.OrderBy(x => x.Actual ? 0 : 1).ThenBy(x => x.Name).First())
                        .ToDictionary(x => x.Code);
            }

            // Codes missing from the reference data also give null, leaving the name empty.
            return причинаРасторженияКонтрактаДокументCache.TryGetValue(code, out var документ) ? документ : null;
        }
    }
}
