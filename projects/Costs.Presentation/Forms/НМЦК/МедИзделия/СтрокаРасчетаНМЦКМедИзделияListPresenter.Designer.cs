using System;
using System.ComponentModel;
using System.Linq;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Presentation.ItemsOrganizers;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Controls.EditableDxGrid.RepositoryItems;
using Costs.Domain.ReadonlyСправочники;

using Costs.ClientApi.ExternalServices.Interfaces;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    public class СтрокаРасчетаНМЦКМедИзделияListPresenter : EditableObjectListPresenter<СтрокаРасчетаНМЦКМедИзделия>, IСтрокаРасчетаНМЦКМедИзделияListPresenter
    {
        private СтрокаРасчетаНМЦКМедИзделияListControl view;

        private readonly Func<IПоискПоставщиковService> поискПоставщиковRemoteServiceProvider;

        private readonly Func<IInLineEditor<РеестроваяЦенаМедИзделия>> реестроваяЦенаEditorProvider;

        private string NdsColumnCaption = "НДС";

        public event EventHandler ДобавитьСтолбецЦеныClicked = (a, b) => { };

        public event EventHandler УдалитьСтолбецЦеныClicked = (a, b) => { };

        public event EventHandler ОкпдFromLookupChanged = (a, b) => { };

        public СтрокаРасчетаНМЦКМедИзделияListPresenter(IDataSource<НМЦКМедИзделияСпособРасчетаЦены> способРасчетаЦены,
                                                     СтрокаРасчетаНМЦКМедИзделияListControl view,
                                                     Func<ILookupDictionary<ЕдиницаИзмерения>> единицаИзмеренияLookupDictionaryProvider,
                                                     Func<ILookupDictionary<string>> окпдLookupDictionaryProvider,
                                                     Func<IПоискПоставщиковService> поискПоставщиковRemoteServiceProvider,
                                                     Func<IInLineEditor<РеестроваяЦенаМедИзделия>> реестроваяЦенаEditorProvider,
                                                     OkeiService okeiService)
            : base(view, (Func<СтрокаРасчетаНМЦКМедИзделия, object>)null)
        {
            this.view = view;
            this.поискПоставщиковRemoteServiceProvider = поискПоставщиковRemoteServiceProvider;
            this.реестроваяЦенаEditorProvider = реестроваяЦенаEditorProvider;

            view.OnElementAdded += (s, a) =>
            {
                OnElementsAdded();
            };

            #region обработчики пользовательских событий

            view.ДобавитьСтолбецЦеныClicked += View_ДобавитьСтолбецЦеныClicked;
            view.УдалитьСтолбецЦеныClicked += View_УдалитьСтолбецЦеныClicked;

            #endregion

            Int("№", c => c.ПорядковыйНомер, GetNextOrder)
                .WidthByDefault(35)
                .String("Наименование ТРУ", c => c.НаименованиеТРУ)
                .NoSort()
                .WidthByDefault(280)
                .OnValueChanged(x =>
                        {
                            FindAndSetNds(x);
                        })
                .Lookup("ОКПД2/КТРУ", x => x.Код, () =>
                {
                    var sorter = new HierarchyItemsOrganizer<string>();
                    return sorter.Sort(new string[] { });
                }, окпдLookupDictionaryProvider, false, ButtonPredefines.Redo, "", true
                , default(Size), (dataAdapter, gridView) =>
                {
                    var row = ((IBindingList)gridView.DataSource)[gridView.GetFocusedDataSourceRowIndex()];
                    var code = dataAdapter.GetValue("ОКПД2/КТРУ", row);
                    if (string.IsNullOrWhiteSpace(code as string))
                    {
                        code = dataAdapter.GetValue("Наименование ТРУ", row);
                    }

                    return code as string;
                }, (obj, str) =>
                {
                        ОкпдFromLookupChanged(this, EventArgs.Empty);
                    })
                .WidthByDefault(200)
                .OnValueChanged(x =>
                {
                    FindAndSetNds(x);
                })
                .CollectionWithEditor("Цена 1", x => x.РеестровыеЦены, 0, () => new РеестроваяЦенаМедИзделия()
                {
                    ЦенаБезНдс = null,
                    Источник = ИсточникЦены.ИзКонтрактов
                }, value => new РеестроваяЦенаМедИзделия()
                {
                    ЦенаБезНдс = value.Value,
                    Источник = ИсточникЦены.ИзКонтрактов
                }, (реестроваяЦена) =>
                {
                    if (реестроваяЦена == null)
                    {
                        return null;
                    }

                    return $"{реестроваяЦена.ЦенаБезНдс:#0.00}";
                }, реестроваяЦенаEditorProvider)
                .CollectionWithEditor("Цена 2", x => x.РеестровыеЦены, 1, () => new РеестроваяЦенаМедИзделия()
                {
                    ЦенаБезНдс = null,
                    Источник = ИсточникЦены.ИзКонтрактов
                }, value => new РеестроваяЦенаМедИзделия()
                {
                    ЦенаБезНдс = value.Value,
                    Источник = ИсточникЦены.ИзКонтрактов
                }, (реестроваяЦена) =>
                {
                    if (реестроваяЦена == null)
                    {
                        return null;
                    }

                    return $"{реестроваяЦена.ЦенаБезНдс:#0.00}";
                }, реестроваяЦенаEditorProvider)
                .CollectionWithEditor("Цена 3", x => x.РеестровыеЦены, 2, () => new РеестроваяЦенаМедИзделия()
                {
                    ЦенаБезНдс = null,
                    Источник = ИсточникЦены.ИзКонтрактов
                }, value => new РеестроваяЦенаМедИзделия()
                {
                    ЦенаБезНдс = value.Value,
                    Источник = ИсточникЦены.ИзКонтрактов
                }, (реестроваяЦена) =>
                {
                    if (реестроваяЦена == null)
                    {
                        return null;
                    }

                    return $"{реестроваяЦена.ЦенаБезНдс:#0.00}";
                }, реестроваяЦенаEditorProvider)
                .Decimal("Количество", x => x.Количество, 11)
                .Enum<СтавкиНДС>(NdsColumnCaption, x => x.Ндс, x => x == СтавкиНДС.БезНДС, null, false, () => СтавкиНДС._20)
                .Lookup("Единица измерения", x => x.ЕдиницаИзмерения, 
                  () => new SimpleItemsOrganizer<ЕдиницаИзмерения>().Sort(okeiService.GetЕдиницаИзмеренияList()), 
                  единицаИзмеренияLookupDictionaryProvider,true)
                .WidthByDefault(200)
                .CalcDecimal("Средняя цена", x => x.СредняяЦенаБезНдсОкругленная).Bold()
                    .VisibleIf(() => способРасчетаЦены.Value == НМЦКМедИзделияСпособРасчетаЦены.Среднее)
                    .WidthByDefault(105)
                .CalcDecimal("Минимальная цена", x => x.МинимальнаяЦенаБезНдсОкругленная).Bold()
                    .VisibleIf(() => способРасчетаЦены.Value == НМЦКМедИзделияСпособРасчетаЦены.Минимум)
                    .WidthByDefault(105)
                .CalcDecimal("Средневзвешенная цена", x => x.СредневзвешеннаяЦенаБезНдсОгругленная).Bold()
                    .VisibleIf(() => способРасчетаЦены.Value == НМЦКМедИзделияСпособРасчетаЦены.Средневзвешенная)
                    .WidthByDefault(105)
                .CalcDecimal("Цена за ед. с НДС", x => x.GetAggregatedPriceСНдсОкругленная(способРасчетаЦены.Value)).Bold().WidthByDefault(105)
                .CalcDecimal("Среднее квадратичное отклонение", x => x.СреднееКвадратичноеОтклонение.HasValue ?
                 Math.Round(x.СреднееКвадратичноеОтклонение.Value, 2, MidpointRounding.AwayFromZero) : default(decimal?))
                .Bold()
                .CalcDecimal("Коэффициент вариации", x => x.КоэффициентВариации).Bold()
                .CellBackColorIf(Color.Orange, x => x.КоэффициентВариации > 33)
                .CalcDecimal("НМЦК", x => x.GetНМЦК(способРасчетаЦены.Value) != null ? x.GetНМЦК(способРасчетаЦены.Value).Value : (decimal?)null, format: "{0:#0.00}").Summary().Bold();


            способРасчетаЦены.ValueChanged += (s, e) =>
            {
                Recalculate();
            };
        }

        public void SetDeleteColumnEnabled(bool enabled)
        {
            view.SetDeleteColumnEnabled(enabled);
        }

        private void FindAndSetNds(СтрокаРасчетаНМЦКМедИзделия строка)
        {
            var row = view.GetAllRows().OfType<DomainObjectRow<СтрокаРасчетаНМЦКМедИзделия>>().FirstOrDefault(x => (EntityImpl)x.Value == строка);

            try
            {
                var param = new ПоискНдсArgs();
                param.ProductName = строка.НаименованиеТРУ;
                param.Okpd = строка.КлассификаторКода == КлассификаторКода.КТРУ ? строка.КТРУ : строка.ОКПД2;

                var ndsValue = поискПоставщиковRemoteServiceProvider().GetVatMode(param);

                var nds = РасчетНДСHelper.ЧислоСтавкойНдс(ndsValue);
                if (nds != null)
                {
                    row.SetCellValueState(NdsColumnCaption, new ColumnValueState<СтавкиНДС?>(nds));
                }
            }
            catch
            {
            }
        }

        private void View_УдалитьСтолбецЦеныClicked(object sender, EventArgs e)
        {
            if (УдалитьСтолбецЦеныClicked != null)
            {
                УдалитьСтолбецЦеныClicked(this, EventArgs.Empty);
            }
        }

        private void View_ДобавитьСтолбецЦеныClicked(object sender, EventArgs e)
        {
            if (ДобавитьСтолбецЦеныClicked != null)
            {
                ДобавитьСтолбецЦеныClicked(this, EventArgs.Empty);
            }
        }

        public void AddBindCollectionElement(int index)
        {
            this.CollectionWithEditor($"Цена {index + 1}", x => x.РеестровыеЦены, index, () => new РеестроваяЦенаМедИзделия()
            {
                ЦенаБезНдс = null,
                Источник = ИсточникЦены.ИзКонтрактов
            }, value => new РеестроваяЦенаМедИзделия()
            {
                ЦенаБезНдс = value,
                Источник = ИсточникЦены.ИзКонтрактов
            }, (реестроваяЦена) =>
            {
                if (реестроваяЦена == null)
                {
                    return null;
                }

                return $"{реестроваяЦена.ЦенаБезНдс:#0.00}";
            }, реестроваяЦенаEditorProvider);
        }

        public void UnbindCollectionElement(int order)
        {
            UnbindCollection($"Цена {order}");
        }
        public void OnElementsAdded()
        {
        }
        private int? GetNextOrder()
        {
            return ValuePartial?.Max(x => x.ПорядковыйНомер) + 1 ?? 1;
        }

        protected override void grid_AddCopyClicked(object sender, EventArgs e)
        {
            var row = grid.GetSelectedRow() as DomainObjectRow<СтрокаРасчетаНМЦКМедИзделия>;
            if (row == null)
            {
                return;
            }

            var значение = row.Value.CreateCopy();
            var newRow = new DomainObjectRow<СтрокаРасчетаНМЦКМедИзделия>(gridConfiguration);
            newRow.Value = значение;
            SetupCopyRow(newRow);
            rows.Add(newRow);
            grid.SetFocusedRowIndex(rows.Count - 1);
        }

        protected override void SetupCopyRow(IObjectConstructor<СтрокаРасчетаНМЦКМедИзделия> constructor)
        {
            base.SetupCopyRow(constructor);
            constructor.SetProperty(c => c.ПорядковыйНомер, GetNextOrder());
        }
    }
}
