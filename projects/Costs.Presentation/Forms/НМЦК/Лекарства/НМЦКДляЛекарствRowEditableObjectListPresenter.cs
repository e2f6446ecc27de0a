/*
 * Sets up an editable DevExpress grid for rows of a medicine price calculation, and keeps its
 * price columns formatted to the current precision of that calculation. The constructor chains
 * column definitions in display order: identifying fields, a ceiling price, three entered prices,
 * a weighted price, computed unit and total prices, quantity, a unit lookup and a summed НМЦК
 * column. The precision comes through a provider that is invoked whenever values are parsed or
 * displayed, so those columns follow later precision changes. Extra price columns can be bound and
 * unbound by order at runtime. Cells are tinted according to each row's
 * ВидСледующейЦеныПовторногоРасчета.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Costs.Domain;
using Costs.Domain.Extensions;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Presentation.НсиServices;
using Mirivex.Presentation.ItemsOrganizers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    public class НМЦКДляЛекарствRowEditableObjectListPresenter : EditableObjectListPresenter<СтрокаРасчетаНМЦКДляЛекарств>
    {
        /// <summary>
        /// The same caption both creates the unit price column and looks it up in UpdateТочность,
        /// so the two must stay identical.
        /// </summary>
        private const string ЦенаЗаЕдиницуCaption = "Цена за единицу";
        
        /// <summary>
        /// The first colour marks the price columns matching the row's next-price kind (minimum
        /// ceiling, market analysis, weighted). The second colour marks the ceiling price when the
        /// kind is the maximum ceiling.
        /// </summary>
        private static Color цветДляЯчеекПовторного = Color.FromArgb(190, 245, 110);
        private static Color цветДляЯчеекПовторногоПоМаксимальной = Color.FromArgb(245, 190, 110);

        /// <summary>
        /// Reads the format placeholder on each call, so the extra columns added by
        /// AdditionalBinding display values at the current precision, not the one in effect when
        /// they were bound.
        /// </summary>
        private Func<string> formatProvider;
        private Func<IТочностьРасчетаНМЦК> точностьProvider;

        public НМЦКДляЛекарствRowEditableObjectListPresenter(
            Func<IТочностьРасчетаНМЦК> точностьProvider,
            EditableDXGridView grid, 
            Func<ILookupDictionary<ЕдиницаИзмерения>> единицаИзмеренияLookupDictionaryProvider,
            ЕдиницаИзмеренияДозировкиService единицаИзмеренияДозировкиService) : base(grid)
        {
            this.точностьProvider = точностьProvider;
            
            formatProvider = () => точностьProvider.Invoke().GetFormatPlaceholder();
            // The "№" column gets the Order for new rows from GetNextOrder.
            Int("№", x => x.Order, GetNextOrder)
                .WidthByDefault(25)
                .String("Наименование", x => x.НаименованиеТРУ).NoSort().WidthByDefault(200)
                .String("МНН", x => x.ЛекарственныйПрепарат.НаименованиеМНН).WidthByDefault(200)
                .String("Лек. форма", x => x.ЛекарственныйПрепарат.ЛекарственнаяФорма).WidthByDefault(200)
                .String("Дозировка", x => x.ЛекарственныйПрепарат.ПолнаяФормаДозировки).WidthByDefault(200)
                .Bool("ЖНВЛП", x => x.ЯвляетсяЖНВЛП, false)
                .String("код ЕСКЛП", z => z.Код)
                .Class("Предельная цена", x => x.ПредельнаяЦена,
                    value => value == null
                        ? null
                        : new ПредельнаяЦенаДляНМЦК
                        {
                            РассчитаннаяЦенаЗаЕдиницу = value.Value.Truncate(точностьProvider().ЗнаковПослеЗапятойВЦене)
                        },
                    предельнаяЦена =>
                    {
                        // A missing price shows an empty cell instead of reaching string.Format.
                        if (предельнаяЦена == null)
                            return null;

                        // Truncates again on display, so a value stored with more digits still
                        // shows at the current precision.
                        return string.Format(точностьProvider().GetFormatPlaceholder(),
                            предельнаяЦена.РассчитаннаяЦенаЗаЕдиницу.Truncate(точностьProvider().ЗнаковПослеЗапятойВЦене));
                    }).WidthByDefault(100).Hint("без НДС и оптовой надбавки")
                .CellBackColorIf(цветДляЯчеекПовторного, x =>
                    x.ВидСледующейЦеныПовторногоРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.МинимальнаяПредельная)
                .CellBackColorIf(цветДляЯчеекПовторногоПоМаксимальной, x =>
                    x.ВидСледующейЦеныПовторногоРасчета ==
                    ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная)
                .Class("Цена 1", x => x.Цена1,
                    value => value == null
                        ? null
                        : new ЦенаЛекарства(ИсточникЦены.ИзКП)
                        {
                            Цена = value.Value
                        },
                    реестроваяЦена =>
                    {
                        // Цена 1 to Цена 3 share this pattern. Entered values become ЦенаЛекарства
                        // with source ИзКП, and all three are tinted together when the next-price
                        // kind is АнализРынка.
                        if (реестроваяЦена == null)
                            return null;

                        return string.Format(точностьProvider().GetFormatPlaceholder(), реестроваяЦена.Цена);
                    })
                .Hint("без НДС и оптовой надбавки")
                .CellBackColorIf(цветДляЯчеекПовторного, x =>
                    x.ВидСледующейЦеныПовторногоРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.АнализРынка)
                .Class("Цена 2", x => x.Цена2,
                    value => value == null
                        ? null
                        : new ЦенаЛекарства(ИсточникЦены.ИзКП)
                        {
                            Цена = value.Value
                        },
                    реестроваяЦена =>
                    {
                        if (реестроваяЦена == null)
                            return null;

                        return string.Format(точностьProvider().GetFormatPlaceholder(), реестроваяЦена.Цена);
                    })
                .Hint("без НДС и оптовой надбавки")
                .CellBackColorIf(цветДляЯчеекПовторного, x =>
                    x.ВидСледующейЦеныПовторногоРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.АнализРынка)
                .Class("Цена 3", x => x.Цена3,
                    value => value == null
                        ? null
                        : new ЦенаЛекарства(ИсточникЦены.ИзКП)
                        {
                            Цена = value.Value
                        },
                    реестроваяЦена =>
                    {
                        if (реестроваяЦена == null)
                            return null;

                        return string.Format(точностьProvider().GetFormatPlaceholder(), реестроваяЦена.Цена);
                    })
                .Hint("без НДС и оптовой надбавки")
                .CellBackColorIf(цветДляЯчеекПовторного, x =>
                    x.ВидСледующейЦеныПовторногоРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.АнализРынка)
                .Class("Средневзвешенная цена", x => x.СредневзвешеннаяЦена,
                    value => value == null
                        ? null
                        : new СредневзвешеннаяЦена
                        {
                            Цена = value.Value
                        },
                    средневзвешеннаяЦена =>
                    {
                        // Only the weighted price column is tinted for the Средневзвешенная kind.
                        if (средневзвешеннаяЦена == null)
                            return null;

                        return string.Format(точностьProvider().GetFormatPlaceholder(),
                            средневзвешеннаяЦена.Цена);
                    })
                .Hint("без НДС и оптовой надбавки")
                .CellBackColorIf(цветДляЯчеекПовторного, x =>
                    x.ВидСледующейЦеныПовторногоРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.Средневзвешенная);

            // The format string is read once here. Later precision changes reach this column only
            // through UpdateТочность.
            CalcDecimal(ЦенаЗаЕдиницуCaption, x => x.ЦенаЗаЕдиницуДляРасчета, format: точностьProvider().GetFormatPlaceholder()).Hint("без НДС и оптовой надбавки").Bold();

            // Unlike the price columns above, the НМЦК column at the end uses a fixed two-decimal
            // format with thousands grouping and shows a summary total.
            Decimal("НДС, %", x => x.НДС, 10)
                .Decimal("Оптовая надбавка, %", x => x.ОптоваяНадбавка, null)
                .CalcDecimal("Цена с НДС и надбавкой", x => x.ИтоговаяЦена, format: точностьProvider.Invoke().GetFormatPlaceholder()).Bold()
                .Decimal("Количество", x => x.Количество)
                .Lookup("Единица измерения", 
                    x => x.ЕдиницаИзмерения, 
                    () =>
                {
                    // The unit list is fetched from the service and sorted each time the lambda
                    // runs.
                    var itemsOrganizer = new SimpleItemsOrganizer<ЕдиницаИзмерения>();
                    return itemsOrganizer.Sort(единицаИзмеренияДозировкиService.GetList());
                },
                    единицаИзмеренияLookupDictionaryProvider)
                .WidthByDefault(200)
                .CalcDecimal("НМЦК", x => x.НМЦК, format: "{0:#,0.00}")
                .Summary()
                .Bold();
        }

        /// <summary>
        /// Duplicates the selected row and appends it. Nothing happens when no row is selected.
        /// </summary>
        protected override void grid_AddCopyClicked(object sender, EventArgs e)
        {
            СтрокаРасчетаНМЦКДляЛекарств row = GetSelectedRow();
            if (row == null){
                return;
            }
            // The copy is set to the current precision, so a source row built under an older
            // precision does not carry that precision into the new row.
            var copy = row.CreateCopy();
            copy.SetТочность(точностьProvider.Invoke());
            // The extended list is assigned back through Value so the grid receives the new row.
            var items = GetValues();
            items.Add(copy);
            Value = items;
        }

        /// <summary>
        /// The empty override means the add button creates no blank row here.
        /// </summary>
        protected override void grid_AddClicked(object sender, EventArgs e)
        {
        }

        public void AdditionalBinding(int order)
        {
            // Converts a column order to an index in ДопЦены. An order of ДопИндекстовРеестрЦен +
            // 1 gives index 0, and the next order gives index 1.
            var dictionaryIndex = order - ПользовательскиеКоэффициентыЦенАдаптер.ДопИндекстовРеестрЦен - 1;
            // The caption "Цена {order}" is also the key UnbindCollectionElement uses to remove
            // the column. The element factory returns null.
            Collection<List<ЦенаЛекарства>, ЦенаЛекарства>($"Цена {order}",
                x => x.ДопЦены, 
                dictionaryIndex,
                () => null,
                value => value == null
                    ? null
                    : new ЦенаЛекарства
                    {
                        Цена = value.Value,
                    },
                реестроваяЦена =>
                {
                    if (реестроваяЦена == null)
                        return null;

                    return string.Format(formatProvider.Invoke(), реестроваяЦена.Цена);
                })
                .CellBackColorIf(цветДляЯчеекПовторного, x =>
                    x.ВидСледующейЦеныПовторногоРасчета == ВидПовторногоРасчетаНмцкПоСледующейЦене.АнализРынка);
        }

        /// <summary>
        /// Must be called with the same order passed to AdditionalBinding, since the column is
        /// found by its caption.
        /// </summary>
        public void UnbindCollectionElement(int order)
        {
            base.UnbindCollection($"Цена {order}");
        }

        /// <summary>
        /// Returns one more than the highest Order among current rows, or 1 for a null or empty
        /// list. For orders 1, 2 and 5 the result is 6. If every Order is null, Max yields null,
        /// GetValueOrDefault gives 0, and the result is 1.
        /// </summary>
        public int? GetNextOrder()
        {
            ICollection<СтрокаРасчетаНМЦКДляЛекарств> values = ValuePartial;
            return ((values == null) || (values.Count == 0)) ? 1 : values.Max(x => x.Order).GetValueOrDefault() + 1;
        }
        
        /// <summary>
        /// Runs the base setup first, then overrides Order so a copied row gets a fresh number
        /// instead of its source's number.
        /// </summary>
        protected override void SetupCopyRow(IObjectConstructor<СтрокаРасчетаНМЦКДляЛекарств> constructor)
        {
            base.SetupCopyRow(constructor);
            constructor.SetProperty(x => x.Order, GetNextOrder());
        }

        /// <summary>
        /// Only the unit price column is looked up by caption and reformatted here. The Class
        /// columns and the extra price columns already read the precision on each display.
        /// </summary>
        internal void UpdateТочность(IТочностьРасчетаНМЦК точность)
        {
            grid.Columns[ЦенаЗаЕдиницуCaption].DisplayFormat.FormatString = точность.GetFormatPlaceholder();
        }
    }
}
