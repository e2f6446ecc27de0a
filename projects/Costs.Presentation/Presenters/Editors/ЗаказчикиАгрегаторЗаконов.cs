/*
 * Merges customer records that share an ИНН and КПП across the ФЗ_44 and ФЗ_223 laws, and lets the
 * user pick one customer from the merged list. AggregateЗаказчики groups the input by its ИНН/КПП
 * pair and passes each group to AggregateЗаказчикиСОднимиИннКпп. That method sends every entry
 * through Aggregate44And223, checking it against the group's 44 and 223 subsets, and
 * РазмножитьПо223 builds one combined record per matching 223 entry. ВыбратьЗаказчика runs this
 * aggregation, then either returns the single result or shows a selection dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Controls.GenericListView;
using Costs.Domain;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.GroupList;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public static class ЗаказчикиАгрегаторЗаконов
    {
        public class ЗаказчикInfoAggregated : ЗаказчикInfo
        {
            public List<Закон> Законы;

            public ЗаказчикInfoAggregated(ЗаказчикInfo z)
                : this(z, new[] { z.Закон })
            {
            }

            /// <summary>
            /// Законы is materialized with ToList, so later changes to the source sequence do not
            /// reach it.
            /// </summary>
            public ЗаказчикInfoAggregated(ЗаказчикInfo z, IEnumerable<Закон> законы)
            {
                Заказчик = z.Заказчик;
                Закон = z.Закон;
                Законы = законы.ToList();
            }
        }

        public static IList<ЗаказчикInfoAggregated> AggregateЗаказчики(IEnumerable<ЗаказчикInfo> заказчики)
        {
            return заказчики.GroupBy(x => (x.Заказчик.ИНН, x.Заказчик.КПП))
                            .SelectMany(g => AggregateЗаказчикиСОднимиИннКпп(g))
                            .ToList();
        }

        public static IList<ЗаказчикInfoAggregated> AggregateЗаказчикиСОднимиИннКпп(IEnumerable<ЗаказчикInfo> заказчикиСОднимиИннКпп)
        {
            // The 44 and 223 subsets are built once per group and shared by every entry's call
            // below; an entry with any other law yields no result at all.
            var все44 = заказчикиСОднимиИннКпп.Where(x => x.Закон == Закон.ФЗ_44).Distinct().ToSet();
            var все223 = заказчикиСОднимиИннКпп.Where(x => x.Закон == Закон.ФЗ_223).ToSet();


            var list = new List<ЗаказчикInfoAggregated>();
            foreach (var заказчикInfo in заказчикиСОднимиИннКпп)
            {
                // For a group with one 44 entry and two 223 entries with different ИКО, the 44
                // entry yields two records, each with Законы {ФЗ_44, ФЗ_223} and the ИКО of one
                // 223 entry. Both 223 entries yield nothing because a 44 entry exists. A group of
                // 223 entries alone yields one record per entry.
                list.AddRange(Aggregate44And223(заказчикInfo, все44, все223));
            }
            return list;
        }

        private static IEnumerable<ЗаказчикInfoAggregated> Aggregate44And223(ЗаказчикInfo заказчикInfo, IEnumerable<ЗаказчикInfo> всеПо44, IEnumerable<ЗаказчикInfo> всеПо223)
        {
            var list = new List<ЗаказчикInfoAggregated>();
            var key = new { заказчикInfo.Заказчик.ИНН, заказчикInfo.Заказчик.КПП };
            if (заказчикInfo.Закон == Закон.ФЗ_44)
            {
                var подходящиеПо223 = всеПо223.Where(x => x.Заказчик.ИНН == key.ИНН && x.Заказчик.КПП == key.КПП).ToList();
                if (подходящиеПо223.Any())
                {
                    list.AddRange(РазмножитьПо223(заказчикInfo, подходящиеПо223));
                }
                else
                {
                    // A 44 entry with no 223 counterpart is emitted alone, and its Законы holds
                    // only ФЗ_44.
                    list.Add(new ЗаказчикInfoAggregated(заказчикInfo.CreateCopy()));
                }
            }
            else if (заказчикInfo.Закон == Закон.ФЗ_223)
            {
                // A 223 entry is dropped when any 44 entry has the same ИНН and КПП, because the
                // combined record is built from the 44 side.
                if (!всеПо44.Any(x => x.Заказчик.ИНН == key.ИНН && x.Заказчик.КПП == key.КПП))
                    list.Add(new ЗаказчикInfoAggregated(заказчикInfo.CreateCopy()));
            }
            return list;
        }

        /// <summary>
        /// Lazily yields one copy of the 44 entry per matching 223 entry, taking the ИКО from that
        /// entry. The copy is made first, so the source entry is not the object whose Заказчик.ИКО
        /// gets set.
        /// </summary>
        private static IEnumerable<ЗаказчикInfoAggregated> РазмножитьПо223(ЗаказчикInfo заказчикInfo, List<ЗаказчикInfo> подходящиеПо223)
        {
            foreach (var з223 in подходящиеПо223)
            {
                var copy = заказчикInfo.CreateCopy();
                copy.Заказчик.ИКО = з223.Заказчик.ИКО;
                yield return new ЗаказчикInfoAggregated(copy, new[] { Закон.ФЗ_44, Закон.ФЗ_223 });
            }
        }

        public static Заказчик ВыбратьЗаказчика(IList<ЗаказчикInfo> заказчики)
        {
            var присутствующиеЗаказчики = AggregateЗаказчики(заказчики)
                .Select((x, i) => new ListElement<ЗаказчикInfoAggregated>(i, x))
                .ToList();

            if (присутствующиеЗаказчики != null && присутствующиеЗаказчики.Count() == 1)
                return присутствующиеЗаказчики.First().Element.Заказчик;

            using (var genericListView = new GenericListView<ListElement<ЗаказчикInfoAggregated>>())
            {
                genericListView.Size = new System.Drawing.Size(1000, 600);
                genericListView.ShowCaption = false;
                genericListView.ShowSelection = false;
                genericListView.ViewTitle = "Организации-заказчики";
                genericListView.OkButtonCaption = "Выбрать";

                // Each row is keyed by its position in the aggregated list, assigned by the Select
                // above.
                genericListView.Setup(c => c
                    .String("Наименование", x => x.Element.Заказчик.Наименование)
                    .String("ИНН", x => x.Element.Заказчик.ИНН)
                    .String("КПП", x => x.Element.Заказчик.КПП)
                    .String("Уникальный номер в ЕИС (для 44-ФЗ)", x => x.Element.Заказчик.РеестровыйНомерВСПЗ)
                    .String("Законы", x => string.Join(", ", x.Element.Законы.Select(y => y.GetDescription())))
                    .String("Адрес", x => x.Element.Заказчик.Адрес)
                    .String("Контактная информация", x => x.Element.Заказчик.КонтактнаяИнформация.ToString())
                    , x => x.Index);
                genericListView.Fill(присутствующиеЗаказчики);
                // Cancelling returns null. Closing with no row selected also yields null, through
                // FirstOrDefault and the null-conditional access.
                if (genericListView.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return null;

                return genericListView.Result
                                      .FirstOrDefault()
                                      ?.Element.Заказчик;
            }
        }
    }
}
